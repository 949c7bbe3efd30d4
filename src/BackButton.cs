using UnityEngine;

//This is just to have an outside key code for the menu option.
public class BackButton : MonoBehaviour {
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)){
			// Any scene other than the menu returns to the menu.
			if (Application.loadedLevel !=LevelName.menu) 
				Application.LoadLevel(LevelName.menu);
			// Checked after the load call, so pressing Escape on the menu quits.
			if (Application.loadedLevel ==LevelName.menu) 
				Application.Quit();
		}
	}
}
