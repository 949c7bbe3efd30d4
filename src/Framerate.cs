using UnityEngine;

public class Framerate : MonoBehaviour {
	void Awake () {
		Application.targetFrameRate = 70;
		
		// Every scene but the score screen clears the raw level scores, so the score screen
		// shows only the last run.
		if (Application.loadedLevel != LevelName.score){
			PlayerPrefs.SetInt("level1raw", 0);
			PlayerPrefs.SetInt("level2raw", 0);
			PlayerPrefs.SetInt("level3raw", 0);
			PlayerPrefs.SetInt("level4raw", 0);
			PlayerPrefs.SetInt("level5raw", 0);
		}
	}
}
