/*
 * Shows and frees the cursor on the menu, then draws two invisible buttons that lead to world
 * select and info.
 */
using UnityEngine;

//Everything menu
public class Menu : MonoBehaviour {
	public GUIStyle button;
	public static Font font;
	
	int wide;
	int high;
	
	void Awake (){
		Screen.showCursor = true;
		Screen.lockCursor = false;
	}
	
	void OnGUI() {
		button.font = font;
		
		high = Screen.height/5;
		wide = (int)(Screen.width/2.2f);
		
		// Zero alpha hides the button drawing while the areas still respond; white is restored
		// afterwards.
		GUI.color = new Color(0,0,0,0);
		
		if (GUI.RepeatButton(new Rect((Screen.width- wide)/2,Screen.height/1.75f,wide,high),""))
			Application.LoadLevel(LevelName.worldSelect);
		if (GUI.RepeatButton(new Rect((Screen.width- wide)/1.4f,(Screen.height/1.2f), Screen.width/4.5f,Screen.height/10),""))
			Application.LoadLevel(LevelName.info);
		
		GUI.color = Color.white;
	}
}
