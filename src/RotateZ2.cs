using UnityEngine;

public class RotateZ2 : MonoBehaviour {
 
	// Update is called once per frame
	void Update ()
	{
	
	
	// Turns 60 degrees per second about local Z, three times the other rotators.
	transform.Rotate(0f, 0f, 60 * Time.deltaTime);
	}
	
}
