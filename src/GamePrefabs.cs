/*
 * Singleton, set in Awake, holding the bloodAttack and bloodDie objects.
 */
using UnityEngine;

public class GamePrefabs : MonoBehaviour {

	public static GamePrefabs Instance;
	public GameObject bloodAttack;
	public GameObject bloodDie;

	private void Awake ()
	{
		Instance = this;
	}
}
