/*
 * Moves the object back and forth along x between -3 and 3, 0.2 units per frame.
 */
using UnityEngine;

public class Moving : MonoBehaviour {
	public bool go = true;
	
	void Update () {
		// Beyond either bound the direction is forced back toward the range, so an object that
		// starts outside it returns first.
		if (transform.position.x <= -3)
			go = true;
		else if (transform.position.x >= 3)
			go = false;
		
		if (go){
			Vector3 position = transform.position;
			position.x = transform.position.x+.2f;
			transform.position = position;
		}
		else if (!go){
			Vector3 position = transform.position;
			position.x = transform.position.x-.2f;
			transform.position = position;
		}
	}
}
