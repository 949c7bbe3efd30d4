/*
 * Every GUI pass rewrites the attached GUIText with centered instructions on jumping, checkpoints
 * and high scores.
 */
using UnityEngine;

public class Help : MonoBehaviour {
	void OnGUI() {
		guiText.text = "Tap the screen to jump. \n \n Don't let go to jump continuously. \n \n   Jump over purple checkpoints to save your spot. \n \n  It's supposed to be hard! Don't give up! \n \n \n  Try to beat your high scores!";
		guiText.alignment = TextAlignment.Center;
	}
}
