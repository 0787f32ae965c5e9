/*
 * Runs the game-over screen. It shows an interstitial from one of three tagged ad objects, saves
 * ammo, bombs and money to `PlayerPrefs`, and records a new best score. Each frame it shows the
 * score, and the first frame after the static `isExit` flag is set it plays the exit animation.
 */
using UnityEngine;
using System.Collections;

public class _GameOverMenu : _BaseClass {
	
	public GameObject NewBest;
	public GameObject ScoreDisplay;
	
	
	public bool isRetry;
	public bool isMenu;
	
	int bestScore;
	
	public static bool isExit;
	
	public GameObject Admob;
	public GameObject CBMan;
	public GameObject AppLovinMan;
	
	int rand;
	
	void Awake(){
		// Read in `Awake`, so the stored best is loaded before `Start` compares it with this
		// round's score.
		bestScore = PlayerPrefs.GetInt("BestScore");
	
	}
	
	void Start () {
		
		// Yields 0 to 3. The object tagged "APLM" is messaged on 0 or 3, "CBM" on 1 and "ADMOB" on
		// 2.
		rand = Random.Range(0,4);
		
		Admob = GameObject.FindGameObjectWithTag("ADMOB");
		CBMan = GameObject.FindGameObjectWithTag("CBM");
		AppLovinMan = GameObject.FindGameObjectWithTag("APLM");
		
		switch(rand){
			case 0:
				AppLovinMan.SendMessage("ShowInt");
				break;
			case 1:
				CBMan.SendMessage("ShowInt");
				break;
			case 2:
				Admob.SendMessage("ShowInt");
				break;
			case 3:
				AppLovinMan.SendMessage("ShowInt");
				break;
			case 4:
				Admob.SendMessage("ShowInt");
				break;
		}
		
		
		
		PlayerPrefs.SetInt("GL_Ammo",_BaseClass.GL_Ammo);
		PlayerPrefs.SetInt("bomb",_BaseClass.bomb);
		PlayerPrefs.SetInt("doller",_BaseClass.doller);
		
		if(_BaseClass.Score > bestScore){
			PlayerPrefs.SetInt("BestScore",_BaseClass.Score);
			NewBest.SetActiveRecursively(true);
		}else{
			NewBest.SetActiveRecursively(false);
		}
		
	}
	
	void Update () {
		
		ScoreDisplay.GetComponent<TextMesh>().text = "" + _BaseClass.Score;
		
		// The flag is cleared right away, so the crossfade starts only once per set.
		if(isExit){
			animation.CrossFade("_game_over_e",0.2f);
			isExit = false;
		}
	}
	
	IEnumerator WaitForPause(float tm){
		yield return new WaitForSeconds(tm);
		Time.timeScale = 0;
	}
	
	
}
