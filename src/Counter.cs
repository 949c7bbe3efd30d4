using UnityEngine;

/// <summary>
/// Keeps one object alive across scenes; MusicManager reads its static count.
/// </summary>
public class Counter : MonoBehaviour {
	public static int count;
	
	void Awake(){
		// Find also matches this object when it is named Counter.
		if (GameObject.Find("Counter")!=null)
			Destroy(gameObject);
		DontDestroyOnLoad(gameObject);
	}
}
