using UnityEngine;

/// <summary>
/// Stretches its GUI texture to 10% beyond the screen in each direction, for example 1408×792 on a
/// 1280×720 screen.
/// </summary>
public class _Hit_effect : MonoBehaviour {

	float width;
	float height;
	
	void Start () {
		width = Screen.width;
		height = Screen.height;
		
		guiTexture.pixelInset = new Rect(0,0,width+(width/10),height+(height/10));
	}
	
	void Update () {
	
	}
}
