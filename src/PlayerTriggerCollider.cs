/*
 * Records, in arrival order, the object of every collider that enters the trigger; duplicates are
 * kept.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerTriggerCollider : MonoBehaviour {

	public List<GameObject> collidedObjects = new List<GameObject> ();

	private void OnTriggerEnter (Collider other)
	{
		collidedObjects.Add (other.gameObject);
	}
}
