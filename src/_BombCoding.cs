/*
 * Turns a placed bomb into a blast. After 0.3 seconds it widens its collider to 10 by 10 by 5,
 * spawns the explosion and schedules its own destruction 0.3 seconds later.
 */
using UnityEngine;

public class _BombCoding : MonoBehaviour {

	// Use this for initialization
	void Start () {
		isExplode = false;
		bcoll = GetComponent<BoxCollider>();
	}
	
	// Update is called once per frame
	void Update () {
		tm += Time.deltaTime;
		if(tm > 0.3f){
			bcoll.size = new Vector3(10f, 10f, 5f);
			isExplode = true;
			tm = 0f;
		}
		if(isExplode){
			isExplode = false;
			Instantiate(Explosion, transform.position, transform.rotation);
			Destroy(gameObject, 0.3f);
		}
	}
	
	public GameObject Explosion;
	private BoxCollider bcoll;
	private float tm;
	private bool isExplode;
}
