/*
 * Runs the main menu. Each click casts a ray up to 500 units and acts on the tag it hits. Play,
 * options and store set _animations.isExit and act after a short delay: they load Level1 or Store,
 * or raise the settings flag. The music and sound buttons flip the static isFX_bg and isHelp, and
 * FX_settings copies both flags onto the toggle buttons.
 */
using System.Collections;
using UnityEngine;

public class _CamAction : _BaseClass {
	
	private Ray ray;
	private RaycastHit hit;	
	public GameObject Loader;
	
	public GameObject MusicOn;
	public GameObject  SoundOff;
	public GameObject back_light;
	public GameObject Credits;
	
	private bool isCredits;
	
	
	// Use this for initialization
	void Start () {
		Loader.SetActiveRecursively(false);
		FX_settings();
		SoundSettings();
		if(!back_light.light.enabled){
			back_light.light.enabled = true;
		}
		isCredits = true;
	}
	private void SoundSettings(){
		if(isFX_bg){
			audio.Play();}
		else{
			audio.Stop();
		}
	}
	
	private void FX_settings(){
		if(isFX_bg){
			MusicOn.gameObject.GetComponent<_EventChange>().isOn = true;
		} else{
			MusicOn.gameObject.GetComponent<_EventChange>().isOn = false;
		}
		
		if(isHelp){
			SoundOff.gameObject.GetComponent<_EventChange>().isOn = true;
		} else{
			SoundOff.gameObject.GetComponent<_EventChange>().isOn = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){				
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit ,500f)){
				if(hit.collider.tag == "Play"){
					Loader.SetActive(true);
					back_light.light.enabled = false;
					_animations.isExit = true;
					StartCoroutine(Load_Level_1(0.1f));
					
				}
			
				if(hit.collider.tag == "options"){
					Loader.SetActiveRecursively(false);
					_animations.isExit = true;
					StartCoroutine(WaitForOptions(0.9f));
				}
				if(hit.collider.tag == "store"){
					Loader.SetActiveRecursively(true);
					_animations.isExit = true;
					StartCoroutine(WaitForStore(0.5f));
				}
				if(hit.collider.tag == "back_settings"){
					_animations.isSettingsOff = true;
				}
				
				// isCredits blocks a second credits instance for 1.2 seconds, until CreditDestroy
				// sets it back.
				if(hit.collider.tag == "info" && isCredits){
					isCredits = false;
					Instantiate(Credits);
					StartCoroutine(CreditDestroy(1.2f));
				}
				
				// The music toggle takes effect at once, because SoundSettings restarts or stops
				// this object's audio.
				if(hit.collider.tag == "music_on"){
					if(isFX_bg){
						isFX_bg = false;
					}else{isFX_bg = true;}
					SoundSettings();
				}
				
				if(hit.collider.tag == "sound_on"){
					if(isHelp){
						isHelp = false;
					}else{isHelp = true;}
				}
				
			}
			// This runs after every click, hit or miss, so the toggle visuals always match the two
			// flags.
			FX_settings();
		
		}
		
	}
	
	IEnumerator CreditDestroy(float cTime){
		yield return new WaitForSeconds(cTime);
		isCredits = true;
	}
	
	IEnumerator waitlevels(float levelTm){
		yield return new WaitForSeconds(levelTm);
		_animations.isLevels = true;
	}
	
	IEnumerator WaitForOptions(float tm_options){
		yield return new WaitForSeconds(tm_options);		
		_animations.isSettings = true;
	}
	IEnumerator WaitForStore(float tm_store){
		yield return new WaitForSeconds(tm_store);		
		Application.LoadLevel("Store");
	}
	
	IEnumerator Load_Level_1(float l1tm){
		yield return new WaitForSeconds(l1tm);		
		Application.LoadLevel("Level1");
	}
}
