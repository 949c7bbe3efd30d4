using UnityEngine;

public class RotateXNegative : MonoBehaviour {
	
	
	// Update is called once per frame
	void Update ()
	{
	// Turns -20 degrees per second about local X, independent of frame rate.
	transform.Rotate(-20 * Time.deltaTime,0f,0f);
	}
}
