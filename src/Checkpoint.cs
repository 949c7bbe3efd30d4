/*
 * Saves the player's position in static fields as the respawn point on trigger entry; Start resets
 * it to the origin at height 1.1.
 */
using UnityEngine;

public class Checkpoint : MonoBehaviour {
	public Transform player;
	
	public static float xpos;
	public static float zpos;
	public static float ypos= 1.1f;
		
	void Start () {
		xpos = 0;
		zpos = 0;
		ypos = 1.1f;
	}
	
	void OnTriggerEnter (Collider hit){
		if (hit.gameObject.tag == "player"){
			xpos = player.transform.position.x;
			zpos = player.transform.position.z;
			ypos = player.transform.position.y;
		}
	}
}
