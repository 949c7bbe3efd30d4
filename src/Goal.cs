/*
 * Scores a run when the player reaches this trigger, saves unlock flags and best scores in prefs,
 * then loads the score scene. Score adds the Timer's minutes and seconds to 30 seconds for each
 * death, giving a penalty time, and scales a million points by 0.999001 for each second of it.
 */
using UnityEngine;

public class Goal : MonoBehaviour {
	public static int score;
	int minutes;
	int seconds;
	public static float time;
	int deathCount;
	
	void OnTriggerEnter (Collider hit){
		if (hit.gameObject.tag == "player"){
			Score ();
			// Score runs first so the raw score is saved before the score scene loads, and
			// Framerate leaves the raw keys alone in that scene.
			Application.LoadLevel(LevelName.score);
		}
	}
	
	public void Score(){
		minutes = Timer.minutes;
		seconds = Timer.seconds;
		deathCount = Death.deathCount;
		// Example: 1 minute 30 seconds with 2 deaths gives 60 + 30 + 60 = 150 seconds.
		time = minutes*60 + seconds + (30*deathCount);
		// 0.999001^150 is about 0.861, so that run scores about 860,800; zero time scores
		// 1,000,000.
		score = (int)(Mathf.Pow(.999001f,time)*1000000); 
		
		// Each level sets the next one's unlocked flag and saves a score only if it beats the
		// stored best; only levels 1 to 5 keep a raw score, level 10 unlocks nothing, and other
		// level values save nothing.
		if (Timer.level == 1){
			PlayerPrefs.SetInt("2unlocked",1);
			PlayerPrefs.SetInt("level1raw", score);
			if (score > PlayerPrefs.GetInt("level1"))
				PlayerPrefs.SetInt("level1", score);
		}
		else if (Timer.level == 2){
			PlayerPrefs.SetInt("3unlocked",1);
			PlayerPrefs.SetInt("level2raw", score);
			if (score > PlayerPrefs.GetInt("level2"))
				PlayerPrefs.SetInt("level2", score);
		}
		else if (Timer.level == 3){
			PlayerPrefs.SetInt("4unlocked",1);
			PlayerPrefs.SetInt("level3raw", score);
			if (score > PlayerPrefs.GetInt("level3"))
				PlayerPrefs.SetInt("level3", score);
		}
		else if (Timer.level == 4){
			PlayerPrefs.SetInt("5unlocked",1);
			PlayerPrefs.SetInt("level4raw", score);
			if (score > PlayerPrefs.GetInt("level4"))
				PlayerPrefs.SetInt("level4", score);
		}
		else if (Timer.level == 5){
			PlayerPrefs.SetInt("6unlocked",1);
			PlayerPrefs.SetInt("level5raw", score);
			if (score > PlayerPrefs.GetInt("level5"))
				PlayerPrefs.SetInt("level5", score);
		}
		else if (Timer.level == 6){
			PlayerPrefs.SetInt("7unlocked",1);
			if (score > PlayerPrefs.GetInt("level6"))
				PlayerPrefs.SetInt("level6", score);
		}
		else if (Timer.level == 7){
			PlayerPrefs.SetInt("8unlocked",1);
			if (score > PlayerPrefs.GetInt("level7"))
				PlayerPrefs.SetInt("level7", score);
		}
		else if (Timer.level == 8){
			PlayerPrefs.SetInt("9unlocked",1);
			if (score > PlayerPrefs.GetInt("level8"))
				PlayerPrefs.SetInt("level8", score);
		}
		else if (Timer.level == 9){
			PlayerPrefs.SetInt("10unlocked",1);
			if (score > PlayerPrefs.GetInt("level9"))
				PlayerPrefs.SetInt("level9", score);
		}
		else if (Timer.level == 10){
			if (score > PlayerPrefs.GetInt("level10"))
				PlayerPrefs.SetInt("level10", score);
		}
	}
}
