/*
 * Draws an Extreme? toggle in the bottom-right corner and copies it into the saved extreme?
 * preference every frame; Start loads the saved value.
 */
using UnityEngine;

public class ExtremeMode : MonoBehaviour {
	public static bool toggleTxt;

	void OnGUI (){
		GUI.skin.toggle.fontSize = Screen.height/40;
		GUI.skin.toggle.alignment = TextAnchor.UpperLeft;
		GUI.skin.toggle.imagePosition = ImagePosition.ImageAbove;
		int wide = Screen.width/8;
		int high = Screen.height/10;
		
		toggleTxt = GUI.Toggle(new Rect(Screen.width - wide, Screen.height-high/2.5f, wide, high), toggleTxt, "Extreme?");
	}
	
	void Update () {
		if (toggleTxt == true)
			PlayerPrefs.SetInt("extreme?",1);
		if (toggleTxt == false)
			PlayerPrefs.SetInt("extreme?",0);
	}
	
	void Start () {
		// A missing key reads as 0, so the toggle starts off until it has been saved once.
		if (PlayerPrefs.GetInt("extreme?") == 1)
			toggleTxt = true;
		else if (PlayerPrefs.GetInt("extreme?") == 0)
			toggleTxt = false;
	}
}
