/*
 * A player that survives scene loads, follows the music toggle every frame, and uses the menu clip
 * before level 1 and the level clip from level 1 on.
 */
using UnityEngine;

public class Music : MonoBehaviour {
	public AudioClip music;
	public AudioClip musicMenu;
	
	void Awake () {
		DontDestroyOnLoad(transform.gameObject);
	}
	
	void Update () {
		if (MusicToggle.toggleTxt == false)
			transform.audio.Stop();
		if ((MusicToggle.toggleTxt == true)&&(!transform.audio.isPlaying))
			transform.audio.Play();
		if (Application.loadedLevel < LevelName.level1)
			transform.audio.clip = musicMenu;
		else if (Application.loadedLevel >= LevelName.level1)
			transform.audio.clip = music;
	}
}
