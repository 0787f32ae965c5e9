using UnityEngine;

public class _CreaditsManage : MonoBehaviour {

	// Use this for initialization
	void Start () {
		width = Screen.width;
		height = Screen.height;
		
		// The background is sized to the screen only once at Start, so later resolution changes
		// are not followed.
		bg.pixelInset = new Rect (0f, 0f, width, height);
	}
	
	private float width; 
	private float height; 
	
	public GUITexture bg;
	// Update is called once per frame
	void Update () {
	
	}
}
