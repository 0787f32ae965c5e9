/*
 * Runs the store scene. Clicks are raycast and dispatched by tag to page through three items, buy
 * the one shown, or save doller and return to Menu. Item_Cycle picks the item, and ItemSet redraws
 * its texture and owned quantity after every hit.
 */
using System.Collections;
using UnityEngine;

public class _CamAction_store : _BaseClass {
	
	
	private Ray ray;
	private RaycastHit hit;	
	public Texture2D[] img;
	
	private int Item_Cycle;
	public GameObject Item_For_Sell;
	public GameObject nullMessage;
	public GameObject Item_QTY;

	// Use this for initialization
	void Start () {
	
		Item_Cycle = 1;
		SoundSettings();
		ItemSet();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){				
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit ,500f)){
				
				if(hit.collider.tag == "back_store"){
					_animations_store.isExit = true;
					PlayerPrefs.SetInt("doller", doller);
					StartCoroutine(WaitForLoading(1.2f));
				}
				
				// Item_Cycle stays within 1 to 3, so next or prev at an end does nothing.
				if(hit.collider.tag == "next" && Item_Cycle < 3){
					Item_Cycle++;
				}
				
				if(hit.collider.tag == "prev" && Item_Cycle > 1){
					Item_Cycle--;
				}
				if(hit.collider.tag == "buy"){
					// The price tests are "above price minus one", so exactly 5000 or 2000 is
					// enough. Items 3 and 2 add 1500 or 600 GL_Ammo, and item 1 adds 24 bombs.
					// Each purchase saves both values.
					if(Item_Cycle == 3 && doller > 4999){
						GL_Ammo += 1500;
						doller -= 5000;
						PlayerPrefs.SetInt("GL_Ammo", GL_Ammo);
						PlayerPrefs.SetInt("doller", doller);
					}else if(Item_Cycle == 2 && doller > 1999){
						GL_Ammo += 600;
						doller -= 2000;
						PlayerPrefs.SetInt("GL_Ammo", GL_Ammo);
						PlayerPrefs.SetInt("doller", doller);
					}else if(Item_Cycle == 1 && doller > 1999){
						bomb += 24;
						doller -= 2000;
						PlayerPrefs.SetInt("bomb", bomb);
						PlayerPrefs.SetInt("doller", doller);
					}
					else{
						Instantiate(nullMessage);
					}
				}
				ItemSet();
				
			}
		}
		// doller is re-read from PlayerPrefs every frame, so only changes that were saved last
		// past this point.
		doller = PlayerPrefs.GetInt("doller");
	}
	
	private void ItemSet(){
		switch(Item_Cycle){
			case 1 :
			Item_QTY.GetComponent<TextMesh>().text = "" + bomb;
			Item_For_Sell.renderer.sharedMaterial.mainTexture = img[0];
			break;
			case 2 :
			Item_QTY.GetComponent<TextMesh>().text = "" + GL_Ammo;
			Item_For_Sell.renderer.sharedMaterial.mainTexture = img[1];
			break;
			case 3 :
			Item_QTY.GetComponent<TextMesh>().text = "" + GL_Ammo;
			Item_For_Sell.renderer.sharedMaterial.mainTexture = img[2];
			break;
			default:
			Item_QTY.GetComponent<TextMesh>().text = "" + bomb;
			Item_For_Sell.renderer.sharedMaterial.mainTexture = img[0];
			break;
		}
	}
	
	private void SoundSettings(){
		if(isFX_bg){
			audio.Play();}
		else{
			audio.Stop();
		}
	}
	
		
	IEnumerator WaitForLoading(float tm_play){
		yield return new WaitForSeconds(tm_play);
		Application.LoadLevel("Menu");
		
	}
	
	
}
