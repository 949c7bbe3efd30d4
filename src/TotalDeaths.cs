/*
 * Shows the stored "totalDeaths" preference in a label below centre.
 */
using UnityEngine;

public class TotalDeaths : MonoBehaviour {
public GUIStyle style;
	void OnGUI(){
	GUI.Label(new Rect (Screen.width/2-Screen.width/4,Screen.height/1.5f,Screen.width/2, Screen.width), "Total Deaths: "+PlayerPrefs.GetInt("totalDeaths"),style);
	// Set after drawing, so the size takes effect on the next GUI pass.
	style.fontSize = Screen.width /16;
	}
}
