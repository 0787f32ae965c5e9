/*
 * Static fields hold the state that every subclass shares. Start sets cycle to 1 and Score to 0,
 * reloads doller, bomb and GL_Ammo from PlayerPrefs (0 for an unset key), then plays or stops its
 * audio by isFX_bg.
 */
using UnityEngine;

public class _BaseClass : MonoBehaviour{
	
	public static int Score;
	public static int doller;
	
	public static bool isFX_bg;
	public static bool isShieldOn;
	public static bool isHelp;
	public static int Health;
	public static int level;
	public static int cycle;
	public static int bomb;
	public static int GL_Ammo;
	public static int Shield_qty;
	public static bool isAddClicked;

	// Use this for initialization
	void Start () {
		cycle = 1;
		Score = 0;
		doller = PlayerPrefs.GetInt("doller");
		bomb = PlayerPrefs.GetInt("bomb");
		GL_Ammo = PlayerPrefs.GetInt("GL_Ammo");
	
		if(isFX_bg){
			audio.Play();}
		else{audio.Stop();}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
