/*
 * Plays a timed game-over sequence. At start it spawns `object6` at once, then `object1`,
 * `object5`, `object2`, `object4` and `object3` at 0.1, 0.13, 0.2, 0.25 and 0.33 seconds. At 2.5
 * seconds it turns off the light on "Directional light", and at 2.8 seconds it spawns the
 * `GameOver` prefab. Each step runs in its own coroutine with `WaitForSeconds`, so the timings
 * follow scaled time.
 */
using UnityEngine;
using System.Collections;

public class _GameOver : MonoBehaviour {
	
	public GameObject object1;
	public GameObject object2;
	public GameObject object3;
	public GameObject object4;
	public GameObject object5;
	public GameObject object6;
	
	public GameObject GameOver;
	
	bool isOver;
	GameObject sun;
	
	void Start () {
		
		// Looked up once here; `SunDismiss` relies on this object having a light.
		sun = GameObject.Find("Directional light");
		
		Instantiate(object6);
		
		StartCoroutine(Inst1(0.1f));
		StartCoroutine(Inst2(0.2f));
		StartCoroutine(Inst3(0.33f));
		StartCoroutine(Inst4(0.25f));
		StartCoroutine(Inst5(0.13f));
		StartCoroutine(SunDismiss(2.5f));
		StartCoroutine(WaitForOver(2.8f));
	}
	
	void Update () {
		
	}
	
	IEnumerator WaitForOver(float overTime){
		yield return new WaitForSeconds(overTime);
		Instantiate(GameOver);
	}
	
	
	IEnumerator Inst1(float tm1){
		yield return new WaitForSeconds(tm1);
		Instantiate(object1);
	}
	IEnumerator Inst2(float tm2){
		yield return new WaitForSeconds(tm2);
		Instantiate(object2);
	}
	IEnumerator Inst3(float tm3){
		yield return new WaitForSeconds(tm3);
		Instantiate(object3);
	}
	
	IEnumerator Inst4(float tm4){
		yield return new WaitForSeconds(tm4);
		Instantiate(object4);
	}
	
	IEnumerator Inst5(float tm5){
		yield return new WaitForSeconds(tm5);
		Instantiate(object5);
	}
	IEnumerator SunDismiss(float sunTime){
		yield return new WaitForSeconds(sunTime);
		sun.light.enabled = false;
	}
	
}
