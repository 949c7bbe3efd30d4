/*
 * Draws a High Scores button in the lower middle of the screen that loads scene 18, with font size
 * set from the screen width.
 */
using UnityEngine;

public class Highscores : MonoBehaviour {
	public GUIStyle style;
	
	void OnGUI(){
		int wide = Screen.width/2;
		int high = Screen.height/8;
		if (GUI.Button(new Rect(Screen.width/2 - Screen.width/4,Screen.height/1.23f - Screen.height/100,wide,high), "High Scores", style))
			Application.LoadLevel(18);
		style.fontSize = Screen.width/20;
	}
}
