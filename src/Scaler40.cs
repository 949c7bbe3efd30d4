/*
 * Sets the attached GUIText font size to one seventeenth of the screen height, so 63 at 1080.
 */
using UnityEngine;

public class Scaler40 : MonoBehaviour {
  public void OnGUI(){
    
    guiText.fontSize = Screen.height / 17;
    
  }
}
