/*
 * Runs when its scene starts and zeroes the best scores for levels 1 to 5, the unlock flags for
 * levels 2 to 5 and the total death count.
 */
using UnityEngine;

public class ResetStats : MonoBehaviour {
	void Start () {
		PlayerPrefs.SetInt("level1",0);
		PlayerPrefs.SetInt("level2",0);
		PlayerPrefs.SetInt("level3",0);
		PlayerPrefs.SetInt("level4",0);
		PlayerPrefs.SetInt("level5",0);
		PlayerPrefs.SetInt("2unlocked",0);
		PlayerPrefs.SetInt("3unlocked",0);
		PlayerPrefs.SetInt("4unlocked",0);
		PlayerPrefs.SetInt("5unlocked",0);
		PlayerPrefs.SetInt("totalDeaths",0);
	}
}
