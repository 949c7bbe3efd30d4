/*
 * Every GUI pass rewrites the attached GUIText with a fixed, centered block of studio contact
 * lines.
 */
using UnityEngine;

public class About : MonoBehaviour {
	void OnGUI() {
		guiText.text = "      Company: Pelvidex Studios \n \n      Developer: Evsanor Ixvito \n \n       Website: -In Development- \n \n         Email: PelvidexStudios@gmail.com  \n \n \n        Thanks For Playing!";
		guiText.alignment = TextAlignment.Center;
	}
}
