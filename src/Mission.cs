/*
 * Adds amount to a PlayerPrefs counter keyed by the task type's name, starting from 0 when the key
 * is unset.
 */
using UnityEngine;

public static class Mission {

	public static void Progress (TaskType type, int amount)
	{
		PlayerPrefs.SetInt (type.ToString (), PlayerPrefs.GetInt (type.ToString ()) + amount);
	}
}
