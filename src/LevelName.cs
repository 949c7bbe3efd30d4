/*
 * Holds each scene's build index in a static field, so loads and checks use names instead of raw
 * numbers; levels 1 to 10 are indices 8 to 17.
 */
using UnityEngine;

public class LevelName : MonoBehaviour {
	public static int loadMenu;
	
	public static int menu = 1;
  	public static int worldSelect = 2;
   	public static int info = 3;
	public static int help = 4;
  	public static int about = 5;
  	public static int credits = 6;
	public static int score = 7;
	
	public static int level1 = 8;
	public static int level2 = 9;
	public static int level3 = 10;
	public static int level4 = 11;
	public static int level5 = 12;
	public static int level6 = 13;
	public static int level7 = 14;
	public static int level8 = 15;
	public static int level9 = 16;
	public static int level10 = 17;
}
