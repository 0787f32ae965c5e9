/*
 * Removes its object once more than 3.9 seconds of scaled time have built up.
 */
using UnityEngine;

public class _DestroySplatter : MonoBehaviour {
	
	float time;
	
	void Update () {
		time += Time.deltaTime;
		
		if(time > 3.9f){
			Destroy(this.gameObject);
		}
	}
}
