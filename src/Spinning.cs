using UnityEngine;

public class Spinning : MonoBehaviour {
	public Transform cam;
	private bool p1;
	private bool p12;
	private bool p12go;
	private bool pN;
	private bool pN2;
	private bool pNgo;
	// Update is called once per frame
	void Update () {
		// After touching a "P1" trigger, the camera orbits this object about -X at 90 degrees per
		// second every frame.
		if (p1==true) cam.RotateAround(transform.position, Vector3.left, 90 * Time.deltaTime);
		if (pN==true){
		// Once "PN" is touched, until the next "P1", the camera is pinned every frame to rotation
		// (14, 0, 0) and local position (0, 6, -25).
		cam.localEulerAngles = new Vector3(14, 0, 0);
		cam.localPosition = new Vector3(0, 6, -25);
		}
	}
	public void OnTriggerEnter(Collider hit) {
		if (hit.gameObject.tag == "P1") {
		p1 = true;
		pN = false;}
		// Touching "PN" also stops the orbit, since p1 is cleared.
		if (hit.gameObject.tag == "PN") {
		pN = true;
		p1 = false;}
}
}
