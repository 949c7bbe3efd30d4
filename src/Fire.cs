/*
 * Raises the static death flag whenever a player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Fire : MonoBehaviour {
	void OnTriggerEnter (Collider hit){
		if (hit.gameObject.tag == "player")
			Death.death = true;
	}
}
