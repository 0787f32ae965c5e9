/*
 * Plays exit animations when other code sets its static flags. `Update` polls each flag every
 * frame and clears it on the frame it is seen, so each request plays once. Most branches then wait
 * for the animation and destroy this object. The "GamePlay" or "Menu" scene is loaded for every
 * flag except `isHealthDown` and `isResume_IM`.
 */
using UnityEngine;
using System.Collections;

public class _PressedAction : MonoBehaviour {
	public static bool isTap;
	public static bool isTapGO;
	public static bool isExit_GO;
	public static bool isHealthDown;
	public static bool isResume_IM;
	public static bool isExit_IM;
	
	void Start () {
	
	}
	
	void Update () {
	
		if(isTap){
			animation.CrossFade("MenuExit",0.2f);
			isTap = false;
			StartCoroutine(WaitForReLoad(0.9f));
		}
		if(isTapGO){
			// Time scale is set back to 1 first. `WaitForSeconds` counts scaled time, so the wait
			// would never end while the game is frozen.
			Time.timeScale = 1;
			animation.CrossFade("GameOverExit",0.2f);
			isTapGO = false;
			StartCoroutine(WaitForReLoad(0.6f));
		}
		if(isExit_GO){
			Time.timeScale = 1;
			animation.CrossFade("GameOverExit",0.2f);
			isExit_GO = false;
			StartCoroutine(WaitForMenu(0.6f));
		}
		if(isHealthDown){
			// Only plays an animation; no wait, destroy or scene load follows.
			animation.CrossFade("Hmet",0.2f);
			isHealthDown = false;
		}
		if(isResume_IM){
			Time.timeScale =1;
			animation.CrossFade("PauseMenuExit",0.2f);
			isResume_IM = false;
			StartCoroutine(WaitForDestroy(0.9f));
		}
		
		if(isExit_IM){
			Time.timeScale =1;
			animation.CrossFade("PauseMenuExit",0.2f);
			isExit_IM = false;
			StartCoroutine(WaitForMenu(0.9f));
		}
		
	}
	
	IEnumerator WaitForDestroy(float time){
		yield return new WaitForSeconds(time);
		Destroy(this.gameObject);
	}
	
	IEnumerator WaitForReLoad(float time){
		yield return new WaitForSeconds(time);
		Destroy(this.gameObject);
		Application.LoadLevel("GamePlay");
	}
	IEnumerator WaitForMenu(float time){
		yield return new WaitForSeconds(time);
		Destroy(this.gameObject);
		Application.LoadLevel("Menu");
	}
}
