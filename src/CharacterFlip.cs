/*
 * Spins the graphics child half a turn about z in 10-degree steps per frame after the controller
 * leaves the ground, and squares it back to zero once it lands.
 */
using UnityEngine;

public class CharacterFlip : MonoBehaviour {
	
	public CharacterController controller;
	public Transform graphics;
	bool flip;
	float rt;
	
	void Update () {
		controller = GetComponent(typeof(CharacterController)) as CharacterController;
		
		if (!controller.isGrounded)
			flip = true;
		
		if (controller.isGrounded && flip==false){
			Vector3 angles = graphics.transform.eulerAngles;
			angles.z = 0;
			graphics.transform.eulerAngles = angles;
			rt = 0;
		}
		
		if (flip == true){
			// Eighteen steps reach rt = 180 and end the spin, and rt is only cleared on landing,
			// so each airtime flips once.
			if (rt < 180){
				graphics.transform.Rotate(0,0,-10);
				rt = rt + 10;
			}
			else flip = false;
		}
	}

	void Flip () {
		if (transform.rotation.x<90)
		transform.Rotate(5,0,0);
	}
}
