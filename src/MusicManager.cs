/*
 * Spawns the music prefab only once, using Counter.count so later copies of this manager destroy
 * themselves.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {
	public Transform music;
	
	void Awake () {
		if (Counter.count>0)
			Destroy(transform.gameObject);
	}
	
	void Start () {
		if (Counter.count == 0){
			Instantiate(music,transform.position,transform.rotation);
			Counter.count++;
		}
	}
}
