/*
 * Checks keys each frame: R reloads the current scene, and Q removes any music manager and then
 * loads the menu.
 */
using UnityEngine;

public class Restart : MonoBehaviour {
	void Update () {
	    if(Input.GetKeyDown("r"))
		{
			Application.LoadLevel(Application.loadedLevel);
		}
		if(Input.GetKeyDown("q"))
			{
				if(GameObject.Find("MusicManager")) Destroy(GameObject.Find("MusicManager"));
				Application.LoadLevel(LevelName.menu);
			}
	}
}
