/*
 * Draws three invisible buttons on the info screen that load the about, credits and help scenes.
 */
using UnityEngine;

public class Info : MonoBehaviour {
	public GUIStyle button;
	public static Font font;
	
	int wide;
	int high;
	
	void OnGUI() {
		button.font = font;
		
		high = Screen.height/5;
		wide = Screen.width/2;
		
		// A fully transparent color hides the buttons while their areas still take presses; white
		// is restored at the end for later GUI code.
		GUI.color = new Color(0,0,0,0);
		
		if (GUI.RepeatButton(new Rect((Screen.width - wide)/4.5f, Screen.height/3.5f ,wide,high),""))
			Application.LoadLevel(LevelName.about);
		if (GUI.RepeatButton(new Rect((Screen.width - wide)/4.5f, Screen.height/2 ,Screen.width/1.5f,high),""))
			Application.LoadLevel(LevelName.credits);
		if (GUI.RepeatButton(new Rect((Screen.width - wide)/4.5f, Screen.height/1.43f ,wide,high),""))
			Application.LoadLevel(LevelName.help);
		
		GUI.color = Color.white;
	}
	
}
