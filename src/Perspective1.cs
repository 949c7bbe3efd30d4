/*
 * P1 spins the camera around this object about world up at 120 degrees per second; PN, or reaching
 * z of 10 or less, pins it to a fixed local view.
 */
using UnityEngine;

public class Perspective1 : MonoBehaviour {
	bool p1;
	bool p12;
	bool p12go;
	bool pN;
	bool pN2;
	bool pNgo;
	
	//What to manipulate
	public Transform cam;
	
	void Update () {
		// At z of 10 or below, any yaw not exactly 270 switches to the fixed view, so the float
		// has to match exactly to keep the spin.
		if (transform.position.z <= 10){
			if (cam.transform.eulerAngles.y != 270){
				p1 = false;
				pN = true;
			}
		}
		
		if (p1)
			cam.transform.RotateAround(transform.position,Vector3.up, 120*Time.deltaTime);
		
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
	
		Debug.Log (cam.transform.eulerAngles.y);
		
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
