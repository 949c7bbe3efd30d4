/*
 * Draws a Music toggle in the bottom-right corner, saves it every frame in the music? preference,
 * and reads it back at Start.
 */
using UnityEngine;

public class MusicToggle : MonoBehaviour {
	public Transform music;
	public static bool toggleTxt= true;
	
	void OnGUI (){
		GUI.skin.toggle.fontSize = Screen.height/20;
		GUI.skin.toggle.alignment = TextAnchor.UpperLeft;
		GUI.skin.toggle.imagePosition = ImagePosition.ImageAbove;
		int wide = Screen.width/8;
		int high = Screen.height/10;
		
		toggleTxt = GUI.Toggle(new Rect(Screen.width - wide, Screen.height-high/1.5f, wide, high), toggleTxt, "Music");
	}
	
	void Update () {
		// The stored value is reversed, with 0 meaning on, so a missing key, read as 0, starts
		// with music on.
		if (toggleTxt == true)
			PlayerPrefs.SetInt("music?",0);
		if (toggleTxt == false)
			PlayerPrefs.SetInt("music?",1);
	}
	
	void Start () {
		if (PlayerPrefs.GetInt("music?") == 0)
			toggleTxt = true;
		else if (PlayerPrefs.GetInt("music?") == 1)
			toggleTxt = false;
	}
}
