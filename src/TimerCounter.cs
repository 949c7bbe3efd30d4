/*
 * Persists across scene loads and holds the static timer count; Awake destroys the object when one
 * named "TimerCounter" is found.
 */
using UnityEngine;

public class TimerCounter : MonoBehaviour {
	public static int count;
	public void Awake(){
		if (GameObject.Find("TimerCounter")!= null) Destroy(transform.gameObject);
		DontDestroyOnLoad(transform.gameObject);
	}
}
