/*
 * Click gate: OnClick calls Act only while the ability is active and Time.time has reached the
 * stored ready time, which is zero until SetTimer runs.
 */
using UnityEngine;

public class ButtonCoolDown : MonoBehaviour {

	public ActiveAbility ability;
	private float readyTime;

	public void SetTimer (float seconds)
	{
		readyTime = Time.time + seconds;
	}

	public void OnClick ()
	{
		if (ability.active && Time.time >= readyTime)
			ability.Act ();
	}
}
