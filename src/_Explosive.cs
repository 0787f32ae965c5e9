/*
 * An empty behaviour: both lifecycle methods have no body.
 */
using UnityEngine;

public class _Explosive : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
