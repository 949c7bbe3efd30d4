/*
 * Spawns the timer prefab only while TimerCounter.count is 0 and then increments it; later
 * managers destroy themselves.
 */
using UnityEngine;

public class TimerManager : MonoBehaviour {
	public Transform timer;
	public void Awake(){
		if (TimerCounter.count>0) Destroy(transform.gameObject);

}
	public void Start(){
		if (TimerCounter.count==0) {
		Instantiate(timer,transform.position,transform.rotation);
		TimerCounter.count++;
		}
	}
}
