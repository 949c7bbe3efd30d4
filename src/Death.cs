/*
 * When any trigger raises the static death flag, moves the player to the Checkpoint position on
 * the next frame and counts the death for this scene and in saved prefs.
 */
using UnityEngine;
using System.Collections;

public class Death : MonoBehaviour {
	
	public Transform player;
	public static int deathCount;
	public static bool death;
	
	void Update(){
		if (death == true){
			Vector3 position = player.transform.position;
			position.x = Checkpoint.xpos;
			position.z = Checkpoint.zpos;
			position.y = Checkpoint.ypos;
			player.transform.position = position;
			(player.GetComponent(typeof(TrailRenderer))as TrailRenderer).time = 0;//This is mean to reset it so it won't looooong streak back to the textue
			deathCount+=1;
			PlayerPrefs.SetInt ("totalDeaths", PlayerPrefs.GetInt("totalDeaths")+1);
			death = false;
			// The trail is zero during the teleport, and the coroutine gives it back its
			// 1.5-second length after a short wait.
			StartCoroutine(Wait());
		}
	}
	
	public IEnumerator Wait(){
		yield return new WaitForSeconds(.01f);
		(player.GetComponent(typeof(TrailRenderer))as TrailRenderer).time = 1.5f;
	}
}
