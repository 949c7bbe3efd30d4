/*
 * Keeps a persistent HUD of elapsed time, deaths, level and that level's stored high score. Awake
 * maps the loaded scene to a level number, keeps the object across scene loads and reads the
 * "levelN" preference. Update rebuilds the mm:ss text each frame for other classes to read through
 * the static fields. Setting DestroyTimer.reset restarts the count.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	
	public GUIStyle deathStyle;
	public GUIStyle timeStyle;
	private int guiTime;
	public static int startTime;
	public static int time;
	public static int minutes;
	public static int seconds;
	public static string textTime;
	public static int level;
	private int prevLevel;
	public static object highScore;
	public void Awake(){
		// A scene matching none of the ten leaves level at its earlier static value, or 0 on the
		// first run, and then no high score is read.
		if(Application.loadedLevel==LevelName.level1)
		level =1;
		else if(Application.loadedLevel==LevelName.level2)
		level=2;
		else if(Application.loadedLevel==LevelName.level3)
		level=3;
		else if(Application.loadedLevel==LevelName.level4)
		level=4;
		else if(Application.loadedLevel==LevelName.level5)
		level=5;
		else if(Application.loadedLevel==LevelName.level6)
		level=6;
		else if(Application.loadedLevel==LevelName.level7)
		level=7;
		else if(Application.loadedLevel==LevelName.level8)
		level=8;
		else if(Application.loadedLevel==LevelName.level9)
		level=9;
		else if(Application.loadedLevel==LevelName.level10)
		level=10;		
		
		DontDestroyOnLoad(transform.gameObject);
		if (level ==1) highScore = PlayerPrefs.GetInt("level1");
		else if (level ==2) highScore = PlayerPrefs.GetInt("level2");
		else if (level ==3) highScore = PlayerPrefs.GetInt("level3");	
		else if (level ==4) highScore = PlayerPrefs.GetInt("level4");
		else if (level ==5) highScore = PlayerPrefs.GetInt("level5");
		else if (level ==6) highScore = PlayerPrefs.GetInt("level6");	
		else if (level ==7) highScore = PlayerPrefs.GetInt("level7");
		else if (level ==8) highScore = PlayerPrefs.GetInt("level8");
		else if (level ==9) highScore = PlayerPrefs.GetInt("level9");	
		else if (level ==10) highScore = PlayerPrefs.GetInt("level10");
	}
	
	
	void Update () {
		guiTime =  (int)(Time.time - startTime);
		minutes = guiTime/60;
		seconds = guiTime%60;
		// For example, Time.time 125.7 with startTime 0 gives guiTime 125, so minutes is 2,
		// seconds is 5 and the text is "02:05".
		textTime = string.Format("{0:00}:{1:00}",minutes, seconds);
		if(DestroyTimer.reset==true) {
			startTime = (int)Time.time;
			// Clearing the flag makes the restart happen once per request, not every frame.
			DestroyTimer.reset=false;
		}
		
	}
	public void OnLevelDidLoad(){
		startTime = (int)Time.time;
	}
	public void OnGUI(){
		
		deathStyle.fontSize = Screen.height / 35;
		timeStyle.fontSize = Screen.height / 35;
		// 1 / Screen.height is integer division, so each label sits at y 0 on any screen taller
		// than one pixel.
		GUI.Label(new Rect (Screen.width/3.7f,1/Screen.height,500,50),"Deaths: "+Death.deathCount,deathStyle);
		GUI.Label(new Rect (Screen.width/7,1/Screen.height,500,50),"Time: "+textTime,timeStyle);
		GUI.Label(new Rect (Screen.width/1.12f,1/Screen.height,500,50),"Level: "+level,deathStyle);
		GUI.Label(new Rect (Screen.width/2.65f,1/Screen.height,500,50),"High Score: "+highScore,deathStyle);

	}
	
	
   }
