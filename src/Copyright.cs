using UnityEngine;

public class Copyright : MonoBehaviour {
	public GUIStyle style;
	
	void OnGUI() {
		GUI.color = Color.white;
		// Font size scales with the screen, for example 900 pixels high gives 20.
		style.fontSize = Screen.height/45;
		GUI.Label(new Rect(1 /Screen.width,Screen.height - Screen.height/6/5,Screen.width/1.6f,Screen.height/6),"© Copyright Evsanor Ixvito, 2012. All rights reserved", style);
	}
}
