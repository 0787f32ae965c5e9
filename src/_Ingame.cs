/*
 * Handles the in-game menu's two buttons. Both restore time scale and re-enable the HUD pause
 * button. Exit also clears the shield flag, saves a higher best score and loads the "Menu" scene.
 */
using UnityEngine;

public class _Ingame : _BaseClass {
	
	public GUITexture _Resume;
	public GUITexture _Exit;
	
	int bestScore;
	
	float width;
	float height;
	
	void Start () {
		bestScore = PlayerPrefs.GetInt("BestScore");
		
		width = Screen.width;
		height = Screen.height;
		
		_Resume.pixelInset = new Rect(0,0,width/10,height/8);
		_Exit.pixelInset = new Rect(0,0,width/10,height/8);
	
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Vector3 touch = Input.mousePosition;
			
			// Time scale must be set back to 1 here because the HUD set it to 0 when the menu
			// opened.
			if(_Resume.HitTest(touch)){
				Time.timeScale = 1;
				_HUD.isPause = true;
				Destroy(this.gameObject);
			}
			
			if(_Exit.HitTest(touch)){
				Time.timeScale = 1;
				_HUD.isPause = true;
				Inst.isShield = false;
				UpdateHighScore();
				Application.LoadLevel("Menu");
				Destroy(this.gameObject);
			}
			
		}
	}
	
	void UpdateHighScore(){
		if(_BaseClass.Score > bestScore){
			PlayerPrefs.SetInt("BestScore",_BaseClass.Score);
		}
	}
}
