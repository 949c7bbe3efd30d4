using UnityEngine;

public class RotateX1 : MonoBehaviour {
 
	// Update is called once per frame
	void Update ()
	{
	
	
	// Turns 20 degrees per second about local X, independent of frame rate.
	transform.Rotate(20 * Time.deltaTime, 0f, 0f);
	}
	
}
