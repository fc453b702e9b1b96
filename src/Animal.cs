/*
 * Creature base that on Awake collects every Ability on its object and points each one back to
 * itself, then on Start starts them all; abilities are looked up as sibling components.
 */
using UnityEngine;
using System.Collections.Generic;

public class Animal : MonoBehaviour {

	public Animator animator;
	public AudioSource audioSource;
	public int side;
	public List<Ability> abilities;

	protected virtual void Awake ()
	{
		abilities = new List<Ability> (GetComponents<Ability> ());
		foreach (var ability in abilities) {
			ability.animal = this;
		}
	}

	protected void Start ()
	{
		foreach (var ability in abilities) {
			ability.AbilityStart ();
		}
	}

	public T GetAbility<T> ()
	{
		return GetComponent<T> ();
	}
}
