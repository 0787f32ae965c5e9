/*
 * Turns static requests into cross-fades: each frame, every flag that is set fades in its clip
 * over 0.2 seconds and is cleared, so each request plays once.
 */
using UnityEngine;

public class _animations : MonoBehaviour {
	
	public static bool isExit;
	public static bool isSettings;
	public static bool isSettingsOff;
	public static bool isLevels;
	
	void Start () {
	
	}
	
	void Update () {
		if(isExit){
			animation.CrossFade("_menu_e",0.2f);
			isExit = false;
		}
		if(isSettings){
			animation.CrossFade("_settings",0.2f);
			isSettings = false;
		}
		if(isSettingsOff){
			animation.CrossFade("_settings_e",0.2f);
			isSettingsOff = false;
		}
		if(isLevels){
			animation.CrossFade("_levels",0.2f);
			isLevels = false;
		}
	}
}
