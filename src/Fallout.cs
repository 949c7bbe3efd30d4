/*
 * Follows the player's x and z while keeping its own height, and raises the death flag when the
 * player enters it.
 */
using UnityEngine;

public class Fallout : MonoBehaviour {
	public Transform player;
	
	void Update () {
		Vector3 position = transform.position;
		position.x = player.position.x;
		position.z = player.position.z;
		transform.position = position;
	}
	
	void OnTriggerEnter (Collider hit){
		if (hit.gameObject.tag == "player")
			Death.death = true;
	}
}
