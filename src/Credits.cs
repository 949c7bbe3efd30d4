/*
 * Every GUI pass rewrites the attached GUIText with centered song credits.
 */
using UnityEngine;

public class Credits : MonoBehaviour {
	void OnGUI() {
		guiText.text = "\n \n Song: Ooh, double rainbow \n \n By: Velloran \n   \n \n  Song: Space \n \n  By: Kestrune \n \n    ";
		guiText.alignment = TextAlignment.Center;
	}
}
