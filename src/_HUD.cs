/*
 * Drives the in-game HUD. `Start` resets the round state and sizes the buttons, and `Update` maps
 * health to an image, handles taps on the pause and weapon buttons, and refreshes score and money.
 * `ItemSet` shows the chosen weapon mode, 1 to 3 in `_BaseClass.cycle`, and turns the matching gun
 * object on. The static `isPause` is true while the pause button is usable; opening the menu
 * clears it, and `_Ingame` sets it back.
 */
using UnityEngine;
using System.Collections;

public class _HUD : _BaseClass {
	
	public GameObject Health_Display;
	public Texture2D[] healthImage;
	
	public GUITexture pause;
	public Texture2D[] img;
	
	public GameObject CurrentScore;
	public GameObject CurrentFund;
	
	public GameObject _in_game;
	
	public static bool isPause;
	
	public GUITexture Weapons;
	public Texture2D[] wepImg;
	
	public GameObject Weapon_Icon;
	public GameObject Item_QTY;
	
	public GameObject NormalGun;
	public GameObject GrenadeLancer;
	
	public GameObject nullMessage;
	
	
	float width;
	float height;
	
	void Start () {
		
		// Round defaults: full health of 4, zero score, not over, and weapon mode 1.
		_BaseClass.Health = 4;
		_BaseClass.Score = 0;
		Inst.isOver = false;
		isPause = true;
		_BaseClass.isShieldOn = true;
		_BaseClass.cycle = 1;
		GrenadeLancer.SetActiveRecursively(false);
		NormalGun.SetActiveRecursively(true);
		ItemSet();
		
		width = Screen.width;
		height = Screen.height;
		
		// Sizes follow the screen. At 1280×720 the pause button is 128×90 and the weapon button is
		// 128×120.
		pause.pixelInset = new Rect(0,0,width/10,height/8);
		Weapons.pixelInset = new Rect(0,0,width/10,height/6);
		
	}
	
	
	void Update () {
		
		
		
		// Health 4 and 5 both show the full image, `healthImage[0]`. Health 0 and any value
		// outside 0–5 show `healthImage[4]`, so the array needs five entries.
		switch(_BaseClass.Health){
			case 0:
				Health_Display.renderer.material.mainTexture = healthImage[4];
				break;
			case 1:
				Health_Display.renderer.material.mainTexture = healthImage[3];
				break;
			case 2:
				Health_Display.renderer.material.mainTexture = healthImage[2];
				break;
			case 3:
				Health_Display.renderer.material.mainTexture = healthImage[1];
				break;
			case 4:
				Health_Display.renderer.material.mainTexture = healthImage[0];
				break;
			case 5:
				Health_Display.renderer.material.mainTexture = healthImage[0];
				break;
			default: 
				Health_Display.renderer.material.mainTexture = healthImage[4];
				break;	
		}
		
		ItemSet();
		
		if(Input.GetMouseButtonDown(0)){
			Vector3 touch = Input.mousePosition;
			
			// Clearing `isPause` blocks a second menu. After 0.7 seconds the game freezes, and the
			// in-game menu's buttons set time back.
			if(pause.HitTest(touch) && !Inst.isOver && isPause){
			
				pause.texture = img[1];
				Instantiate(_in_game);
				isPause = false;
				StartCoroutine(PauseMenu(0.7f));
			}
			
			// Each tap moves the mode one step, 1 to 2 to 3 to 1. From mode 2 the empty message
			// appears when bombs are below 1, and from mode 3 when `GL_Ammo` is below 1; the mode
			// advances either way.
			if(Weapons.HitTest(touch) && !Inst.isOver){
				if(_BaseClass.cycle == 3){
					if(_BaseClass.GL_Ammo < 1){
						
						Instantiate(nullMessage);
					}
					_BaseClass.cycle = 1;
						
				}else if(_BaseClass.cycle == 2){
					if(_BaseClass.bomb < 1){
						
						Instantiate(nullMessage);
					}
					_BaseClass.cycle = 3;
						
				}else if(_BaseClass.cycle == 1){
					_BaseClass.cycle = 2;
						
				}
				
			}
			
		}
		
		
		CurrentScore.GetComponent<TextMesh>().text = "" + _BaseClass.Score;
		CurrentFund.GetComponent<TextMesh>().text = "$" + _BaseClass.doller;
	}
	
	/// <summary>
	/// Modes 2 and 3 update the display only when their stock is above zero. Otherwise the previous
	/// label, icon and gun objects stay as they were. Mode 3 alone switches from `NormalGun` to
	/// `GrenadeLancer`.
	/// </summary>
	void ItemSet(){
		switch(_BaseClass.cycle){
			case 1:
				Item_QTY.GetComponent<TextMesh>().text = "Unlimited";
				Weapon_Icon.renderer.sharedMaterial.mainTexture = wepImg[0];
				
				GrenadeLancer.SetActiveRecursively(false);
				NormalGun.SetActiveRecursively(true);
				break;
			case 2:
				if(_BaseClass.bomb > 0){
					Item_QTY.GetComponent<TextMesh>().text = "" + _BaseClass.bomb;
					Weapon_Icon.renderer.sharedMaterial.mainTexture = wepImg[1];
				
					GrenadeLancer.SetActiveRecursively(false);
					NormalGun.SetActiveRecursively(true);
				}
				break;
			case 3:
				if(_BaseClass.GL_Ammo > 0){
					Item_QTY.GetComponent<TextMesh>().text = "" + _BaseClass.GL_Ammo;
					Weapon_Icon.renderer.sharedMaterial.mainTexture = wepImg[2];
				
					NormalGun.SetActiveRecursively(false);
					GrenadeLancer.SetActiveRecursively(true);
				}
				break;
			default  :
				Item_QTY.GetComponent<TextMesh>().text = "Unlimited";
			Weapon_Icon.renderer.sharedMaterial.mainTexture = wepImg[0];
				break;
		}
	}
	
	IEnumerator PauseMenu(float tm){
		yield return new WaitForSeconds(tm);
		Time.timeScale = 0;
	}
}
