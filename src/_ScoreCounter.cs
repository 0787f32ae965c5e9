using UnityEngine;

/// <summary>
/// Declares a static `Score` field; its lifecycle methods are empty.
/// </summary>
public class _ScoreCounter : _BaseClass {
	
	public static int Score;
	
	void Start () {
		
	}
	
	void Update () {
		
	}
}
