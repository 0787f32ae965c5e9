/*
 * Shows a bonus badge textured for the current level, then plays its exit animation after 20
 * seconds and destroys itself half a second later.
 */
using System.Collections;
using UnityEngine;

public class _Bonus_Anim : _BaseClass {
	
	private bool isExit;
	
	public Texture2D[] img; 
	// Use this for initialization
	void Start () {
		isExit = false;
		
		// Levels 1 to 6 pick img[level - 1], and any other level keeps the current texture.
		// Writing sharedMaterial changes every renderer that uses that material.
		switch(level){
			case 1 : renderer.sharedMaterial.mainTexture = img[0];
			break;
			case 2 : renderer.sharedMaterial.mainTexture = img[1];
			break;
			case 3 : renderer.sharedMaterial.mainTexture = img[2];
			break;
			case 4 : renderer.sharedMaterial.mainTexture = img[3];
			break;
			case 5 : renderer.sharedMaterial.mainTexture = img[4];
			break;
			case 6 : renderer.sharedMaterial.mainTexture = img[5];
			break;
		}
		
		
		StartCoroutine(WaitForExit(20f));
	}
	IEnumerator WaitForExit(float eTime){
		yield return new WaitForSeconds(eTime);		
		isExit = true;
	}
	
	IEnumerator DestroyMyself(float dTime){
		yield return new WaitForSeconds(dTime);		
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {

		// The flag is cleared at once, so the exit animation and DestroyMyself start only once.
		if(isExit){
			isExit = false;
			animation.CrossFade("_bonus_e", 0.2f);
			animation.wrapMode = WrapMode.Once;
			StartCoroutine(DestroyMyself(0.5f));
		}
		
	}
}
