/*
 * Shows five stacked buttons, each opening a level's score scene at build indices 13 to 17.
 */
using UnityEngine;

public class ScoreSelect : MonoBehaviour {
	public GUIStyle style;
	
	void OnGUI(){
		style.fontSize = Screen.width /20;
		// Each button is half the screen wide, starts at x = width/4 and is height/8 tall; at 1080
		// tall the tops fall at about 154, 309, 468, 635 and 800. GUI.Button fires once per click.
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/4,Screen.height/7, Screen.width/2, Screen.height/8),"Level 1 Scores",style)){
			Application.LoadLevel(13);
		}
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/4,Screen.height/3.5f, Screen.width/2, Screen.height/8),"Level 2 Scores",style)){
			Application.LoadLevel(14);
		}
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/4,Screen.height/2-Screen.height/15, Screen.width/2, Screen.height/8),"Level 3 Scores",style)){
			Application.LoadLevel(15);
		}
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/4,Screen.height/1.7f, Screen.width/2, Screen.height/8),"Level 4 Scores",style)){
			Application.LoadLevel(16);
		}
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/4,Screen.height/1.35f, Screen.width/2, Screen.height/8),"Level 5 Scores",style)){
			Application.LoadLevel(17);
		}
	}
}
