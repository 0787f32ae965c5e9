/*
 * A set isExit cross-fades _store_e once, then is cleared.
 */
using UnityEngine;

public class _animations_store : MonoBehaviour {
	
	public static bool isExit;
	
	void Start () {
	
	}
	
	void Update () {
		if(isExit){
			animation.CrossFade("_store_e",0.2f);
			isExit = false;
		}
	}
}
