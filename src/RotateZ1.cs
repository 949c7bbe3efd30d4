using UnityEngine;

public class RotateZ1 : MonoBehaviour {
 
	// Update is called once per frame
	void Update ()
	{
	
	
	// Turns 20 degrees per second about local Z, independent of frame rate.
	transform.Rotate(0f, 0f, 20 * Time.deltaTime);
	}
	
}
