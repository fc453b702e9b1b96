// Plain stand-in for the Unity engine, with only the members called here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	/// <summary>
	/// Clones nothing: it returns an empty object at the given position, unlike Unity, which copies
	/// original.
	/// </summary>
	public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) => new GameObject { transform = { position = position } };
	public static void Destroy (Object obj, float t) { }
}

public class GameObject : Object
{
	internal List<Component> components = new ();
	public Transform transform = new ();
	public bool activeSelf = true;
	/// <summary>
	/// Unlike Unity, adding a component here runs no Awake; Program sends it instead.
	/// </summary>
	public T AddComponent<T> () where T : Component, new () { T c = new T { gameObject = this }; components.Add (c); return c; }
	public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
	public void SetActive (bool value) => activeSelf = value;
	public void SendMessage (string methodName, object value = null) => components.ForEach (c => c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, value == null ? null : new[] { value }));
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T> () => gameObject.GetComponent<T> ();
	public T[] GetComponents<T> () => gameObject.components.OfType<T> ().ToArray ();
}

public class MonoBehaviour : Component
{
	public static List<IEnumerator> coroutines = new ();
	/// <summary>
	/// Yielded values are ignored, and each Frame steps every routine once, unlike Unity, which
	/// honours waits such as WaitForSeconds.
	/// </summary>
	public Coroutine StartCoroutine (IEnumerator routine) { if (routine.MoveNext ()) coroutines.Add (routine); return new (); }
}

public class Coroutine { }
public class Transform { public Vector3 position; }
public class Collider : Component { }
public class AudioClip : Object { }
public class Rigidbody : Component { public RigidbodyConstraints constraints; }
[System.Flags] public enum RigidbodyConstraints { FreezePositionX = 2, FreezePositionZ = 8, FreezeRotation = 112 }

public class Animator : Component
{
	public Dictionary<string, bool> parameters = new ();
	public void SetBool (string name, bool value) => parameters[name] = value;
	public void SetTrigger (string name) => parameters[name] = true;
}

public class AudioSource : Component
{
	public List<AudioClip> played = new ();
	public void PlayOneShot (AudioClip clip) => played.Add (clip);
}

public record struct Vector3 (float x, float y, float z)
{
	public static Vector3 up => new (0, 1, 0);
	public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator * (Vector3 a, float d) => new (a.x * d, a.y * d, a.z * d);
}

public struct Quaternion { public static Quaternion identity; public static Quaternion Euler (float x, float y, float z) => identity; }
public record struct Color (float r, float g, float b, float a) { public static Color white => new (1, 1, 1, 1); }
public static class Mathf { public static float Clamp (float value, float min, float max) => System.Math.Clamp (value, min, max); }
/// <summary>
/// Settable here; Unity's Time.time is read-only and advanced by the engine.
/// </summary>
public static class Time { public static float time; }

public static class Random
{
	public static float value => System.Random.Shared.NextSingle ();
	public static float Range (float min, float max) => min + value * (max - min);
	public static int Range (int min, int max) => System.Random.Shared.Next (min, max);
}

public static class PlayerPrefs
{
	static Dictionary<string, int> ints = new ();
	public static void SetInt (string key, int value) => ints[key] = value;
	public static int GetInt (string key) => ints.GetValueOrDefault (key);
}
