using UnityEngine;

public class Framerate : MonoBehaviour {
	void Awake () {
		// Scene 7 is the score screen, which reads the raw level scores.
		Application.targetFrameRate = 70;
		
		// Every other scene clears them, so the score screen shows only the last run.
		if (Application.loadedLevel != 7){
			PlayerPrefs.SetInt("level1raw", 0);
			PlayerPrefs.SetInt("level2raw", 0);
			PlayerPrefs.SetInt("level3raw", 0);
			PlayerPrefs.SetInt("level4raw", 0);
			PlayerPrefs.SetInt("level5raw", 0);
		}
	}
}
