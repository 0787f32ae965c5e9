/*
 * Handles the game-over screen. Clicks are raycast and dispatched by tag to return to the menu,
 * retry Level1, or buy health with doller. Menu and retry set _GameOverMenu.isExit and load their
 * scene 1.2 seconds later.
 */
using System.Collections;
using UnityEngine;

public class _CamAction_GamePlay : _BaseClass {
	
	
	private Ray ray;
	private RaycastHit hit;	
	public GameObject _getHealth;
	public GameObject VideoAd;
	
	// Use this for initialization
	void Start () {
		SoundSettings();
	}
	private void SoundSettings(){
		if(isFX_bg){
			audio.Play();}
		else{
			audio.Stop();
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){				
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit ,500f)){
	
				if(hit.collider.tag == "menu_"){
					// isAddClicked is static, so the ad sent through SendMessage("ShowInt") plays
					// on the first menu click and not again until something clears the flag.
					if(!isAddClicked){
						isAddClicked = true;
						VideoAd.SendMessage("ShowInt");}
					
					_GameOverMenu.isExit = true;
					StartCoroutine(WaitForMenu(1.2f));
				}
				
				if(hit.collider.tag == "retry_"){
					_GameOverMenu.isExit = true;
					StartCoroutine(WaitForReload(1.2f));
				}
				
				if(hit.collider.tag == "resume_"){
				}
				
				if(hit.collider.tag == "healthicon"){
					// Tiers are tried from most to least expensive with strict comparisons, and
					// only while Health is below 4. With 300 doller and Health 2, the 250 tier
					// sets Health to 3 and leaves 50. Exactly 400 doller also lands in that tier.
					if(doller > 400 && Health < 4){
						Health = 4;
						doller -= 400;
						Instantiate(_getHealth);
					}
					else if(doller > 250 && Health < 4){
						Health = 3;
						doller -= 250;
						Instantiate(_getHealth);
					}
					else if(doller > 150 && Health < 4){
						if(Health < 4){
							Health++;
						} else if(Health < 3){
							Health +=2;
						}else if(Health < 2){
							Health +=2;
						}else{Health +=1;}
						doller -= 150;
						Instantiate(_getHealth);
					}
					else if(doller > 100 && Health < 4){
						if(Health < 4){
							Health++;
						} else if(Health < 3){
							Health++;
						}else if(Health < 2){
							Health++;
						}else{Health +=1;}
						doller -= 100;
						Instantiate(_getHealth);
					}
				}
			}
		}
	}
	
		
	IEnumerator WaitForMenu(float tm_play){
		yield return new WaitForSeconds(tm_play);
		Application.LoadLevel("Menu");
		
	}
	IEnumerator WaitForOptions(float tm_options){
		yield return new WaitForSeconds(tm_options);		
		_animations.isSettings = true;
	}
	
	IEnumerator WaitForReload(float tm_store){
		yield return new WaitForSeconds(tm_store);
		Application.LoadLevel("Level1");
	}
	
	
}
