/*
 * Spawns one random debris prefab at this object's position and rotation, then destroys this
 * spawner after 0.3 seconds.
 */
using UnityEngine;

public class _Dabris_Instantiate : MonoBehaviour {

// Use this for initialization
	void Start () {
	
	// Integer Random.Range excludes 10, so rand is 0 to 9. A 0 falls to the default case, so
	// Dabri_1 comes up 2 times in 10 and each other prefab 1 time in 10.
	rand = Random.Range(0, 10);
		switch(rand){
			case 1:
				 Instantiate (Dabri_1, transform.position, transform.rotation);
			break;
			case 2:
				 Instantiate (Dabri_2, transform.position, transform.rotation);
			break;
			case 3:
				 Instantiate (Dabri_3, transform.position, transform.rotation);
			break;
			case 4:
				 Instantiate (Dabri_4, transform.position, transform.rotation);
			break;
			case 5:
				 Instantiate (Dabri_5, transform.position, transform.rotation);
			break;
			case 6:
				 Instantiate (Dabri_6, transform.position, transform.rotation);
			break;
			case 7:
				 Instantiate (Dabri_7, transform.position, transform.rotation);
			break;
			case 8:
				 Instantiate (Dabri_8, transform.position, transform.rotation);
			break;
			case 9:
				 Instantiate (Dabri_9, transform.position, transform.rotation);
			break;
			default:
				 Instantiate (Dabri_1, transform.position, transform.rotation);
			break;
			
		}
	}

	public GameObject Dabri_1;
	public GameObject Dabri_2;
	public GameObject Dabri_3;
	public GameObject Dabri_4;
	public GameObject Dabri_5;
	public GameObject Dabri_6;
	public GameObject Dabri_7;
	public GameObject Dabri_8;
	public GameObject Dabri_9;
	
	private float life;
	
	private int rand;
	// Update is called once per frame
	void Update () {
		// life builds up from frame time, so the spawner outlives 0.3 seconds by at most one
		// frame. The spawned debris is a separate object and stays.
		life += Time.deltaTime;
		if(life > 0.3f){
			Destroy(gameObject);
		}
	}
	
}
