using UnityEngine;

/// <summary>
/// Cycles the renderer's texture through `Loader` at about 12 frames per second.
/// </summary>
public class _Loading : MonoBehaviour {
	
	public Texture2D[] Loader;
	float time;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Loading_Progress();
	}
	
	void Loading_Progress(){
		time += Time.deltaTime;
		// `Repeat` keeps the value in [0, 11), and rounding gives 0 to 11, so `Loader` needs 12
		// textures. For example, at time 0.9 the value is 10.8, which rounds to index 11.
		int i =  Mathf.RoundToInt(Mathf.Repeat(time*12 , 11));
		
		
		renderer.material.mainTexture = Loader[i];
		
		if(i>11){
			i = 0; time =0;
		}
	}
}
