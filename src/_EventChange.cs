/*
 * Every frame, shows `img[0]` on the renderer while `isOn` is true, otherwise `img[1]`.
 */
using UnityEngine;

public class _EventChange : MonoBehaviour {
	
	public bool isOn;
	public Texture2D[] img;
	
	void Start () {
	}
	
	void Update () {
		if(isOn){
			this.gameObject.renderer.material.mainTexture = img[0];
		}else{
			this.gameObject.renderer.material.mainTexture = img[1];
		}
	}
}
