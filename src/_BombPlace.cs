using UnityEngine;

public class _BombPlace : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 mousePosition = Input.mousePosition;
        // For a camera looking along +z, this depth puts the converted point on the world plane z
        // = 0.
        mousePosition.z = -Camera.main.transform.position.z;
        mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
	
		if(Input.GetMouseButtonDown(0)){
			Instantiate(bomb, mousePosition, Quaternion.identity);
		}
	}
	
	public GameObject bomb;
}
