/*
 * Moves a camera in response to triggers: P1 swings it around this object, first about world up
 * and then about the right axis, and PN pins it to a fixed local view.
 */
using UnityEngine;

public class Perspective : MonoBehaviour {
	bool p1;
	bool p12;
	bool p12go;
	bool pN;
	bool pN2;
	bool pNgo;
	
	//What to manipulate
	public Transform cam;
	
	void Update () {
		if (p1){
			cam.transform.RotateAround(transform.position,Vector3.up, 90*Time.deltaTime);
			p12go = true;
		}
		// The yaw phase ends once a swing has begun and the rotation quaternion's y component is 0
		// or more; the tilt phase then runs until the local x angle reaches 40.
		if (cam.transform.rotation.y >= 0 && p12go ==  true){
			p1 = false;
			p12 = true;
		}
		if (p12){
			cam.transform.RotateAround(transform.position,Vector3.right, 40*Time.deltaTime);
		}
		if (p12){
			if (cam.localEulerAngles.x >= 40){
				p12go = false;
				p12 = false;
			}
		}
		
		// Until the next P1, PN pins the camera to the fixed view on every frame.
		if (pN){
			Vector3 angles = cam.localEulerAngles;
			angles.x = 14;
			angles.y = 0;
			angles.z = 0;
			cam.localEulerAngles = angles;
			
			Vector3 position = cam.localPosition;
			position.x = 0;
			position.y = 6f;
			position.z = -25;
			cam.localPosition = position;
			
		}
	}
	
	void OnTriggerEnter (Collider hit){
		if (hit.gameObject.tag == "P1"){
			p1 = true;
			pN = false;
		}
		if (hit.gameObject.tag == "PN"){
			pN = true;
			p1 = false;
		}
	}
}
