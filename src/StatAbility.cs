/*
 * Ability whose value is clamped to the range 0 to maxValue and filled to maxValue on start; for
 * example, setting 120 with a max of 100 stores 100.
 */
using UnityEngine;

public class StatAbility : Ability {

	public float maxValue = 100f;
	private float currentValue;

	public float Value {
		get { return currentValue; }
		set { currentValue = Mathf.Clamp (value, 0f, maxValue); }
	}

	public override void AbilityStart ()
	{
		base.AbilityStart ();
		Value = maxValue;
	}
}
