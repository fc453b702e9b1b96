/*
 * Runs a headless game on the stub engine: New puts each object in the static scene list, and Send
 * calls a named method on all of them by reflection. BuildScene wires the singletons, a player, an
 * allied child and three side-1 animals, then plays Awake, Start and trigger entries. Frame
 * advances time, sends Update and steps coroutines. Main loops a frame, a button press and damage
 * until health reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using LANRIDOR;
using System.Collections.Generic;

/// <summary>Does the engine's and the scene's part; Main plays until the player dies.</summary>
public static class Program {

	public static List<GameObject> scene = new ();

	static GameObject New ()
	{
		GameObject obj = new ();
		scene.Add (obj);
		return obj;
	}

	static void Send (string message)
	{
		scene.ForEach (obj => obj.SendMessage (message));
	}

	/// <summary>
	/// Gives every body the same engine components and a Health; side is 0 for the player and ally,
	/// 1 for the other three.
	/// </summary>
	static GameObject Body<T> (int side) where T : Animal, new ()
	{
		GameObject obj = New ();
		T animal = obj.AddComponent<T> ();
		animal.side = side;
		animal.animator = obj.AddComponent<Animator> ();
		animal.audioSource = obj.AddComponent<AudioSource> ();
		obj.AddComponent<Rigidbody> ();
		obj.AddComponent<Collider> ();
		obj.AddComponent<Health> ().attackedSound = new ();
		return obj;
	}

	public static Player BuildScene ()
	{
		// Clearing lets each call, as in each test, rebuild from scratch; creation order fixes the
		// scene indices the tests use.
		scene.Clear ();
		GameObject ui = New ();
		UIController uiController = ui.AddComponent<UIController> ();
		uiController.damageFader = ui.AddComponent<Image> ();
		uiController.enemyHealth = ui.AddComponent<Image> ();
		GameManager gameManager = ui.AddComponent<GameManager> ();
		gameManager.losePanel = new ();
		gameManager.losePanel.SetActive (false);
		GamePrefabs prefabs = ui.AddComponent<GamePrefabs> ();
		prefabs.bloodAttack = prefabs.bloodDie = new ();

		GameObject body = Body<Player> (0);
		Player player = body.GetComponent<Player> ();
		body.AddComponent<Endurance> ();
		body.AddComponent<AttackAbility> ().damage = 20f;
		GetAllysAbility getAllys = body.AddComponent<GetAllysAbility> ();
		SuperAttackAbility superAttack = body.AddComponent<SuperAttackAbility> ();
		superAttack.level = 5;
		GameObject trigger = New ();
		superAttack.triggerCollider = trigger.AddComponent<PlayerTriggerCollider> ();
		superAttack.buttonCoolDown = New ().AddComponent<ButtonCoolDown> ();
		superAttack.buttonCoolDown.ability = superAttack;

		body = Body<Animal> (0);
		AllyAbility ally = body.AddComponent<AllyAbility> ();
		ally.isAlly = true;
		body.AddComponent<ChildAbility> ().parent = player;
		getAllys.allies.Add (ally);
		// The chained assignment sets both counts to 1, matching the single ally added above.
		getAllys.alliesCount = player.childsCount = 1;
		Body<Animal> (1).AddComponent<BossAbility> ();
		Body<Animal> (1).AddComponent<NeutralAbility> ();
		Body<Animal> (1).AddComponent<AgressiveAbility> ();

		// Awake goes before Start because Animal.Start loops over the abilities list that
		// Animal.Awake builds, and that list is null until then.
		Send ("Awake");
		Send ("Start");
		// Objects without a Collider, such as the UI, trigger and button objects, are dropped; the
		// player's own body is also reported to the trigger.
		foreach (Collider collider in scene.ConvertAll (obj => obj.GetComponent<Collider> ()).FindAll (c => c != null)) {
			trigger.SendMessage ("OnTriggerEnter", collider);
		}
		return player;
	}

	public static void Frame (float seconds)
	{
		Time.time += seconds;
		Send ("Update");
		// MoveNext inside RemoveAll advances each routine one step and drops those that have
		// finished.
		MonoBehaviour.coroutines.RemoveAll (routine => !routine.MoveNext ());
	}

	public static void Main ()
	{
		Player player = BuildScene ();
		Health health = player.GetAbility<Health> ();
		while (health.Value > 0f) {
			Frame (10f);
			player.GetAbility<SuperAttackAbility> ().buttonCoolDown.OnClick ();
			health.ApplyDamage (40f, true);
			System.Console.WriteLine ("money {0}, enemy {1}, health {2}, fader {3}", GameManager.Instance.money, UIController.Instance.enemyHealth.fillAmount, health.Value, UIController.Instance.damageFader.color.a);
		}
		System.Console.WriteLine ("lose panel shows: " + GameManager.Instance.losePanel.activeSelf);
	}
}
