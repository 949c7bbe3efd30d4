using UnityEngine;

public class noCursor : MonoBehaviour {
	// Use this for initialization
void Start () {

	}
	
	
}
