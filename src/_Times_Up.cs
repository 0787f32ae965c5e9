using UnityEngine;
using System.Collections;

public class _Times_Up : MonoBehaviour {
	
	public GameObject GameOver;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Spawns GameOver once the given seconds of scaled time have passed.
	/// </summary>
	IEnumerator waitForSpawn(float time){
		yield return new WaitForSeconds(time);
		
		Instantiate(GameOver);
		
	}
	
}
