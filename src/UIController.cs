/*
 * Singleton, set in Awake, exposing the damage fader and enemy health images.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour {

	public static UIController Instance;
	public Image damageFader;
	public Image enemyHealth;

	private void Awake ()
	{
		Instance = this;
	}
}
