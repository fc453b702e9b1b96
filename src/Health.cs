/*
 * Manages a creature's health: damage, regeneration, death and resurrection. ApplyDamage lowers
 * Value, handles player-only effects, and calls Die on the hit that takes Value to zero or below.
 * Die adds this component as a deactivator on every ability of the animal and freezes its
 * Rigidbody; Resurrect removes those deactivators, restores rotation-only constraints and refills
 * Value. A coroutine fades the screen damage overlay, and the shared damageFadeCoroutine field
 * stops overlapping fades.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Health : StatAbility {

	/// <summary>
	/// Non-null while a fade is running, so repeated hits do not stack fades.
	/// </summary>
	private Coroutine damageFadeCoroutine;
	private GetAllysAbility getAllysAbility;

	public AudioClip attackedSound;
	public AudioClip deathSound;
	public float lastDamage;

	public override void AbilityStart ()
	{
		base.AbilityStart ();
		getAllysAbility = GetAbility<GetAllysAbility> ();
	}

	public void Resurrect()
	{
		animal.animator.SetBool ("dead", false);
		foreach (var ability in animal.abilities) {
			ability.RemoveDeactivator (this);
		}
		Rigidbody physics = animal.GetComponent<Rigidbody>();
		physics.constraints = RigidbodyConstraints.FreezeRotation;
		UIController.Instance.damageFader.color = new Color(1f,1f,1f,0f);
		Value = maxValue;
	}

	public bool ApplyDamage(float damage, bool isAttack, bool playSound = true)
	{
		// A health of exactly zero means already dead, so further hits do nothing and report no
		// kill.
		if (Value == 0f)
			return false;
		
		if (isAttack) {
			GameObject blood = Object.Instantiate (GamePrefabs.Instance.bloodAttack, animal.transform.position + Vector3.up * 0.2f, Quaternion.Euler (Random.Range (0f, 360f), Random.Range (0f, 360f), Random.Range (0f, 360f)));
			Object.Destroy (blood, 2);
		}

		Value -= damage;

		if (playerAbility) {
			if (getAllysAbility != null) {
				if (isAttack) {
					// For the player, each attack hit has a 10% chance of giving a random ally
					// 9999 damage; RandomItem may yield null, which is checked.
					if (Random.value < 0.1f) {
						AllyAbility ally = getAllysAbility.allies.RandomItem ();
						if (ally != null) {
							ally.GetAbility<Health> ().ApplyDamage (9999f, true);
						}
					}
				}
			}

			lastDamage = 10f;
			// The fade starts only when none is running and this ability is active.
			if (damageFadeCoroutine == null && active) {
				damageFadeCoroutine = StartCoroutine (DamageFadeCoroutine ());
			}
		}
		// Returns true only on the killing hit, so callers can grant kill rewards once; the hurt
		// sound is skipped in that case.
		if (Value <= 0f) {
			Die ();
			return true;
		}

		if (playSound) {
			if (isAttack) {
				if (animal.audioSource != null && attackedSound != null) {
					animal.audioSource.PlayOneShot (attackedSound);
				}
			}
		}
		return false;
	}

	public void Regen(float regen)
	{

		Value += regen;
	}

	private void Die()
	{
		animal.animator.SetBool ("dead", true);

		Object.Instantiate (GamePrefabs.Instance.bloodDie, animal.transform.position + Vector3.up * 0.1f, Quaternion.identity);

		if (!playerAbility) {
			animal.animator.SetTrigger ("die");
		}

		// Registering as a deactivator disables every ability until Resurrect removes it again.
		foreach (var ability in animal.abilities) {
			ability.AddDeactivator (this);
		}

		Rigidbody physics = animal.GetComponent<Rigidbody>();
		// Horizontal position and rotation are frozen, so the body can still fall vertically.
		physics.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;

		if (playerAbility) {
			LANRIDOR.GameManager.Instance.Lose ();
		} else {
			// Non-player corpses are destroyed 120 seconds later, and the saved child and ally
			// counts are reduced and written to PlayerPrefs.
			Object.Destroy (animal.gameObject, 120);
			AllyAbility allyAbility = GetAbility<AllyAbility> ();
			if (allyAbility != null) {
				ChildAbility childAbility = GetAbility<ChildAbility> ();
				if (childAbility != null) {
					childAbility.parent.childsCount--;
					PlayerPrefs.SetInt ("childsCount", childAbility.parent.childsCount);
				}
				if (allyAbility.isAlly) {
					GetAllysAbility getAlly = Player.Instance.GetAbility<GetAllysAbility> ();
					getAlly.allies.Remove (allyAbility);
					getAlly.alliesCount--;
					PlayerPrefs.SetInt ("alliesCount", getAlly.alliesCount);
				}
			}
		}		
	}

	#region Coroutines -------------------------------------------------------------

	private IEnumerator DamageFadeCoroutine ()
	{
		float t = Time.time + 0.3f;

		Color fadeColor = Color.white;
		fadeColor.a = 1;
		while (t > Time.time && fadeColor.a > 0) {
			// Progress runs from 0 to 1 over 0.3 seconds; for example, 0.15 seconds in gives alpha
			// 1 - 0.5 = 0.5.
			float progress = (Time.time - (t - 0.3f)) / 0.3f;
			fadeColor.a = 1 - progress;
			UIController.Instance.damageFader.color = fadeColor;
			yield return 0;
		}
		fadeColor.a = 0;
		UIController.Instance.damageFader.color = fadeColor;

		damageFadeCoroutine = null;
	}

	#endregion
}
