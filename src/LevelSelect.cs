/*
 * Draws the level-select screen and loads the chosen level. Start runs once and removes the lock
 * marker for each level whose "Nunlocked" preference is 1. OnGUI then draws invisible hit areas
 * for levels 1 to 5. Level 1 always loads, and the others load only when their flag is set. Start
 * checks flags 2 through 10, but only five buttons are drawn.
 */
using UnityEngine;

public class LevelSelect : MonoBehaviour {
	/// <summary>
	/// Static, so every instance shares one font, which is copied onto the button style on each GUI
	/// pass.
	/// </summary>
	public static Font font; 
	public GUIStyle button;
	private int wide;
	private int high;
	
	void Start(){
		// PlayerPrefs.GetInt returns 0 for an unset key, so a level that was never unlocked keeps
		// its lock; the inner check skips Destroy when no object carries the tag.
		if (PlayerPrefs.GetInt("2unlocked")==1)
		if(GameObject.FindWithTag("2lock"))
		Destroy(GameObject.FindWithTag("2lock").gameObject);
		if (PlayerPrefs.GetInt("3unlocked")==1)
		if(GameObject.FindWithTag("3lock"))
		Destroy(GameObject.FindWithTag("3lock").gameObject);
		if (PlayerPrefs.GetInt("4unlocked")==1)
		if(GameObject.FindWithTag("4lock"))
		Destroy(GameObject.FindWithTag("4lock").gameObject);
		if (PlayerPrefs.GetInt("5unlocked")==1)
		if(GameObject.FindWithTag("5lock"))
		Destroy(GameObject.FindWithTag("5lock").gameObject);
		if (PlayerPrefs.GetInt("6unlocked")==1)
		if(GameObject.FindWithTag("6lock"))
		Destroy(GameObject.FindWithTag("6lock").gameObject);
		if (PlayerPrefs.GetInt("7unlocked")==1)
		if(GameObject.FindWithTag("7lock"))
		Destroy(GameObject.FindWithTag("7lock").gameObject);
		if (PlayerPrefs.GetInt("8unlocked")==1)
		if(GameObject.FindWithTag("8lock"))
		Destroy(GameObject.FindWithTag("8lock").gameObject);
		if (PlayerPrefs.GetInt("9unlocked")==1)
		if(GameObject.FindWithTag("9lock"))
		Destroy(GameObject.FindWithTag("9lock").gameObject);
		if (PlayerPrefs.GetInt("10unlocked")==1)
		if(GameObject.FindWithTag("10lock"))
		Destroy(GameObject.FindWithTag("10lock").gameObject);						
	}
	void OnGUI(){
		button.font = font;
		high =  (int)(Screen.height / 7.23f);
		wide = Screen.width / 20;
		// Alpha 0 hides the buttons so the artwork beneath shows through.
		GUI.color = new Color(0f,0f,0f,0f);
		// Each area is 2*wide by 2*high, centred on a fraction of the screen; at 1920x1080, wide
		// is 96 and high is 149, so level 1 spans x 384 to 576 from y about 419. RepeatButton
		// reports true on every pass while held.
		if(GUI.RepeatButton(new Rect(Screen.width / 4 - wide, Screen.height / 1.9f - high, wide*2, high*2), string.Empty)) {
	    	Application.LoadLevel(LevelName.level1);}
	    if(GUI.RepeatButton(new Rect(Screen.width / 2.72f - wide, Screen.height / 1.9f - high, wide*2, high*2), string.Empty)){
	    	if(PlayerPrefs.GetInt("2unlocked")==1) {
	    	 Application.LoadLevel(LevelName.level2);}}
	    if(GUI.RepeatButton(new Rect(Screen.width / 2.05f - wide, Screen.height / 1.9f - high, wide*2, high*2), string.Empty)){
	    	if(PlayerPrefs.GetInt("3unlocked")==1) {
	    	 Application.LoadLevel(LevelName.level3);}}
	    if(GUI.RepeatButton(new Rect(Screen.width / 1.66f - wide, Screen.height / 1.9f - high, wide*2, high*2), string.Empty)){
	    	if(PlayerPrefs.GetInt("4unlocked")==1) {
	    	 Application.LoadLevel(LevelName.level4);}}
	    if(GUI.RepeatButton(new Rect(Screen.width / 1.39f - wide, Screen.height / 1.9f - high, wide*2, high*2), string.Empty)){
	    	if(PlayerPrefs.GetInt("5unlocked")==1) {
	    	 Application.LoadLevel(LevelName.level5);}}
	
	}
}
