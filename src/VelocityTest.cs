/*
 * Bounces an object off "base" surfaces. The first contact shows it and launches it along its
 * local up axis; the second destroys it. The static isSpeed changes the launch range for every
 * instance at once.
 */
using UnityEngine;


public class VelocityTest : _BaseClass{

	// Use this for initialization
	void Start () {
	
	}
	private Vector3 current;
	private Vector3 oppositeForce;
	private int baseHits;
	public static bool isSpeed;
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnCollisionEnter(Collision col){
		if(col.collider.tag == "base"){
			baseHits ++;
			if (baseHits > 1){
				Destroy(gameObject);}
			else{
				gameObject.renderer.enabled = true;
				if(isSpeed){
					rigidbody.velocity = transform.TransformDirection(0f, Random.Range(10f, 25f), 0f);}
				else{
					rigidbody.velocity = transform.TransformDirection(0f, Random.Range(12f, 22f), 0f);
				}
			
			}
		}
	}
}
