/*
 * After a P1 trigger, the main camera's field of view swings one degree per frame between 25 and
 * 95; a PN trigger puts it back at 60.
 */
using UnityEngine;

public class FovPulse : MonoBehaviour {
	private bool flash;
	private bool shrink = true;
	
	void Update () {
		if (flash){
			// From 60 and shrinking, it reaches 25 after 35 frames, then widens for 70 frames to
			// 95.
			if (Camera.main.fieldOfView<= 25 && shrink == true)
				shrink = false;
			if (Camera.main.fieldOfView >= 95 && shrink == false)
				shrink = true;
			if (shrink == true)
				Camera.main.fieldOfView-=1;
			if (shrink == false)
				Camera.main.fieldOfView+=1;
		}
		if (flash == false)
			Camera.main.fieldOfView = 60;
		
		
	}
	
	void OnTriggerEnter(Collider hit){
		if (hit.gameObject.tag == "P1" )
			flash = true;
		if (hit.gameObject.tag == "PN" )
			flash = false;
	}
}
