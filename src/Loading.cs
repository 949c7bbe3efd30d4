/*
 * As soon as it wakes, loads the scene whose build index comes next.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	public float waitTime;
	
	void Awake () {
		Application.LoadLevel(Application.loadedLevel + 1 );
	}
}
