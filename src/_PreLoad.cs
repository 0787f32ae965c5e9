using UnityEngine;
using System.Collections;

/// <summary>
/// Fills the screen with `bg`, sets `_BaseClass.isFX_bg`, then loads the "menu" scene after one
/// second of scaled time.
/// </summary>
public class _PreLoad : _BaseClass {
	
	public GUITexture bg;
	float width;
	float height;
	
	void Start () {
		
		width = Screen.width;
		height = Screen.height;
		
		bg.pixelInset = new Rect(0,0,width,height);
		
		_BaseClass.isFX_bg = true;
		
		StartCoroutine(WaitForStart());
	}
	
	IEnumerator WaitForStart(){
		yield return new WaitForSeconds(1);
		Application.LoadLevel("menu");
	}
	
	void Update () {
	
	}
}
