/*
 * On scene start, removes any object tagged timer and zeroes its count, clears this scene's
 * deaths, and sets reset again on the menu.
 */
using UnityEngine;

public class DestroyTimer : MonoBehaviour {
	public static bool reset = true;
	
	void Start () {
		if (GameObject.FindGameObjectWithTag("timer")){
			Destroy (GameObject.FindGameObjectWithTag("timer"));
			TimerCounter.count = 0;
		}
		
		if (Application.loadedLevel == LevelName.menu)
			reset = true;
		
		Death.deathCount = 0;
	}
}
