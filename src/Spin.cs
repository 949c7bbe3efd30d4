/*
 * Spins the object about Y at 100 degrees per second, or at 1 when timeScale is exactly 99.9.
 */
using UnityEngine;

public class Spin : MonoBehaviour {
	public void Update () {
	if (Time.timeScale == 99.9f) {
		transform.Rotate(0f, 1 * Time.deltaTime , 0f);}
		else transform.Rotate(0f,100 *Time.deltaTime,0f);
	  }	
}
