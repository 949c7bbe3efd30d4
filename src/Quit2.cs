/*
 * Draws a top-left "Menu" button, sized from the screen, that loads the menu scene.
 */
using UnityEngine;

public class Quit2 : MonoBehaviour {
	public GUIStyle style;
	void OnGUI(){
		style.fontSize = Screen.height / 30;
		if(GUI.RepeatButton(new Rect ( 1 / Screen.width, 1 / Screen.height, Screen.width / 8.42f, Screen.height/10),"Menu",style)){
			Application.LoadLevel(LevelName.menu);
		}
	}
}
