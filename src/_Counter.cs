using UnityEngine;

/// <summary>
/// This Score is a private field that hides the static _BaseClass.Score; nothing here reads or
/// writes either field.
/// </summary>
public class _Counter : MonoBehaviour {
	
	
	private float time;
	private int Score;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
