/*
 * Keeps the object of this component alive across scene loads from its first Awake.
 */
using UnityEngine;

public class PersistOnLoad : MonoBehaviour {
	void Awake () {
		DontDestroyOnLoad(this);
	}
}
