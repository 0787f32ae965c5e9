/*
 * Removes its object once more than 1.2 seconds of scaled time have passed.
 */
using UnityEngine;

public class _Destroy_Particle : MonoBehaviour {

	float life;
	
	void Start () {
		
	}
	
	void Update () {
		
		life += Time.deltaTime;
		
		if(life > 1.2f){
			Destroy(this.gameObject);
		}
	}
}
