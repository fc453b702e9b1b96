/*
 * Shared base of abilities: Animal.Start calls AbilityStart, which makes the ability its own
 * activator. Any object may activate or block it; the sets count each object once, and a single
 * deactivator outweighs every activator.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ability : MonoBehaviour {

	public Animal animal;
	public int level;
	private HashSet<object> activators = new HashSet<object> ();
	private HashSet<object> deactivators = new HashSet<object> ();

	/// <summary>
	/// Example: after AbilityStart and one AddDeactivator, active stays false until that same
	/// object is removed.
	/// </summary>
	public bool active { get { return activators.Count > 0 && deactivators.Count == 0; } }
	public bool playerAbility { get { return animal is Player; } }

	public virtual void AbilityStart ()
	{
		AddActivator (this);
	}

	protected virtual void Update ()
	{
	}

	public void AddActivator (object activator)
	{
		activators.Add (activator);
	}

	public void RemoveActivator (object activator)
	{
		activators.Remove (activator);
	}

	public void AddDeactivator (object deactivator)
	{
		deactivators.Add (deactivator);
	}

	public void RemoveDeactivator (object deactivator)
	{
		deactivators.Remove (deactivator);
	}

	public T GetAbility<T> ()
	{
		return animal.GetAbility<T> ();
	}
}
