using UnityEngine;

/// <summary>
/// Keeps one object alive across scenes; MusicManager reads its static count.
/// </summary>
public class Counter : MonoBehaviour {
	public static int count;
	
	void Awake(){
		// Find may return this object itself, so only another object named Counter counts.
		GameObject found = GameObject.Find("Counter");
		if (found!=null && found!=gameObject)
			Destroy(gameObject);
		DontDestroyOnLoad(gameObject);
	}
}
