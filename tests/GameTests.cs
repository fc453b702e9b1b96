/*
 * xUnit tests over a scene that BuildScene rebuilds for each test instance, reaching objects by
 * scene index: 1 is the player, 4 the ally, 5 the boss. They check the expected results of damage,
 * death, resurrection, regeneration and the super attack through the singletons and the stubs'
 * records.
 */
using UnityEngine;
using Xunit;

public class GameTests {

	Player player = Program.BuildScene ();
	/// <summary>
	/// Fields initialise in order, so BuildScene has already filled the scene list before HealthOf
	/// reads it.
	/// </summary>
	Health health = HealthOf (1), ally = HealthOf (4), boss = HealthOf (5);
	static Health HealthOf (int index) => Program.scene[index].GetComponent<Health> ();

	[Fact]
	public void AttackHurtsAndFlashes ()
	{
		Assert.Equal ((false, 70f, 1), (health.ApplyDamage (30f, true), health.Value, health.animal.audioSource.played.Count));
		Program.Frame (0.15f);
		for (int i = 0; i < 200; i++)
			health.ApplyDamage (0f, true);
		Assert.Equal (0.5f, UIController.Instance.damageFader.color.a, 2);
		Assert.Equal (0f, ally.Value);
	}

	[Fact]
	public void KillingBlowKillsOnce ()
	{
		Assert.Equal ((true, false), (ally.ApplyDamage (150f, true), ally.ApplyDamage (10f, true)));
		Assert.Empty (ally.animal.audioSource.played);
		Assert.True (ally.animal.animator.parameters["dead"] && ally.animal.animator.parameters["die"]);
		Assert.DoesNotContain (ally.animal.abilities, a => a.active);
		// Adding the three counts checks that all of them are zero in one assertion.
		Assert.Equal (0, player.GetAbility<GetAllysAbility> ().allies.Count + PlayerPrefs.GetInt ("alliesCount") + PlayerPrefs.GetInt ("childsCount"));
		health.ApplyDamage (100f, false);
		Assert.True (LANRIDOR.GameManager.Instance.losePanel.activeSelf);
	}

	[Fact]
	public void ResurrectRestores ()
	{
		health.ApplyDamage (100f, true);
		health.Resurrect ();
		Assert.Equal ((100f, 0f), (health.Value, UIController.Instance.damageFader.color.a));
		Assert.All (player.abilities, a => Assert.True (a.active));
	}

	[Fact]
	public void RegenStopsAtMax ()
	{
		boss.Value = 90f;
		boss.Regen (20f);
		Assert.Equal (100f, boss.Value);
	}

	[Fact]
	public void SuperAttackHitsEnemiesAndPays ()
	{
		Endurance endurance = player.GetAbility<Endurance> ();
		int predators = PlayerPrefs.GetInt ("KillPredator");
		// Advances the clock before each press, so cooldowns set by earlier presses can expire.
		void Click (float seconds) { Program.Frame (seconds); player.GetAbility<SuperAttackAbility> ().buttonCoolDown.OnClick (); }
		// Registers the test itself as a deactivator of AttackAbility for one press, then removes
		// it.
		player.GetAbility<AttackAbility> ().AddDeactivator (this);
		Click (0f);
		player.GetAbility<AttackAbility> ().RemoveDeactivator (this);
		endurance.Value = 20f;
		Click (0f);
		endurance.Value = 100f;
		Click (0f);
		Click (9f);
		Assert.Equal ((100f, 0.6f, 75f), (ally.Value, UIController.Instance.enemyHealth.fillAmount, endurance.Value));
		Click (1f);
		Click (10f);
		Assert.Equal ((175, 0f, predators + 2), (LANRIDOR.GameManager.Instance.money, UIController.Instance.enemyHealth.fillAmount, PlayerPrefs.GetInt ("KillPredator")));
	}
}
