/*
 * Draws the results screen for the level just left. It shows deaths, time and score, read from
 * other classes' static fields, plus that level's stored best. Start looks up the best once,
 * choosing the "levelN" preference by OldLevel.oldLevel. OnGUI redraws all four labels on every
 * GUI pass and sizes the fonts and boxes from the current screen.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	public GUIStyle fontStyle;
	public GUIStyle timeStyle;
	public GUIStyle scoreStyle;
	public GUIStyle restartStyle;
	public GUIStyle levelStyle;
	private int deaths;
	private int highScore;
	
	public void Start(){
		// If oldLevel is outside 1 to 10, highScore keeps its default of 0.
		if (OldLevel.oldLevel ==1) highScore = PlayerPrefs.GetInt("level1");
		else if (OldLevel.oldLevel ==2) highScore = PlayerPrefs.GetInt("level2");
		else if (OldLevel.oldLevel ==3) highScore = PlayerPrefs.GetInt("level3");	
		else if (OldLevel.oldLevel ==4) highScore = PlayerPrefs.GetInt("level4");
		else if (OldLevel.oldLevel ==5) highScore = PlayerPrefs.GetInt("level5");
		else if (OldLevel.oldLevel ==6) highScore = PlayerPrefs.GetInt("level6");	
		else if (OldLevel.oldLevel ==7) highScore = PlayerPrefs.GetInt("level7");
		else if (OldLevel.oldLevel ==8) highScore = PlayerPrefs.GetInt("level8");
		else if (OldLevel.oldLevel ==9) highScore = PlayerPrefs.GetInt("level9");	
		else if (OldLevel.oldLevel ==10) highScore = PlayerPrefs.GetInt("level10");
		
	}
	/// <summary>
	/// Layout is relative to the screen: labelHeight is the screen height over 2.5, e.g. 1080 tall
	/// gives 432.
	/// </summary>
	public void OnGUI(){
		this.deaths = Death.deathCount;
		GUI.color = Color.white;
       
		var labelHeight = Screen.height / 2.5f;
		// Dividing by 0.8 makes each box 1.25 times the screen width: at 1920 wide it is 2400 wide
		// and starts at x -240, overhanging both edges equally.
		var labelWidth = Screen.width / .8f;
		
		fontStyle.fontSize = Screen.height / 15;
		timeStyle.fontSize = Screen.height / 15;
		scoreStyle.fontSize = Screen.height / 10;
		restartStyle.fontSize = Screen.height / 8;
		
		   // At 1080 tall, the deaths label starts at y 136.8, time at 252, score at about 373.8
		   // and high score at about 531.4.
		   GUI.Label(new Rect (Screen.width / 2 - labelWidth /2 , (Screen.height / 2 ) -(14 * labelHeight /15), labelWidth , labelHeight ), "Deaths: "+ OldLevel.oldDeaths , fontStyle);
		   
		   GUI.Label(new Rect (Screen.width / 2 - labelWidth /2 , (Screen.height / 2 ) -(2 * labelHeight /3), labelWidth , labelHeight ), "Time: "+ Timer.textTime , timeStyle);
		   
		   GUI.Label(new Rect (Screen.width / 2 - labelWidth /2, (Screen.height / 2 ) -(labelHeight /2.6f ), labelWidth , labelHeight ), "Score: "+ Goal.score, scoreStyle);
		   
		   // Labels stack downward: offsets 14/15, 2/3, 1/2.6 and 1/50 of labelHeight above the
		   // screen centre.
		   GUI.Label(new Rect (Screen.width / 2 - labelWidth /2, (Screen.height / 2) -(labelHeight / 50), labelWidth , labelHeight ), "High Score: "+ highScore, restartStyle);
		   
		   
		}
		
	}
