/*
 * Draws a "Menu" button that loads the menu scene, and removes the "Checkpoint" object each frame
 * while extreme mode is on.
 */
using UnityEngine;

public class Quit : MonoBehaviour {
	
	public GUIStyle style;
	
	// Update is called once per frame
	void Update () {
	   if(ExtremeMode.toggleTxt ==true){
		   Destroy( GameObject.Find("Checkpoint"));
	   }
	}
	void OnGUI(){
		style.fontSize = Screen.height / 30;
		// The button height follows the screen width, at width/15.
		if(GUI.RepeatButton(new Rect ( 1 / Screen.width, 1 / Screen.height, Screen.width / 8.42f, Screen.width/15),"Menu",style)){
			Application.LoadLevel(LevelName.menu);
		}
	}
}
