using UnityEngine;

public class _Dabris_Instantiate : MonoBehaviour {

// Use this for initialization
	void Start () {
	
	rand = Random.Range(0, 10);
		switch(rand){
			case 1:
				 splatter = Instantiate (Dabri_1, transform.position, transform.rotation) as GameObject;
			break;
			case 2:
				 splatter = Instantiate (Dabri_2, transform.position, transform.rotation) as GameObject;
			break;
			case 3:
				 splatter = Instantiate (Dabri_3, transform.position, transform.rotation) as GameObject;
			break;
			case 4:
				 splatter = Instantiate (Dabri_4, transform.position, transform.rotation) as GameObject;
			break;
			case 5:
				 splatter = Instantiate (Dabri_5, transform.position, transform.rotation) as GameObject;
			break;
			case 6:
				 splatter = Instantiate (Dabri_6, transform.position, transform.rotation) as GameObject;
			break;
			case 7:
				 splatter = Instantiate (Dabri_7, transform.position, transform.rotation) as GameObject;
			break;
			case 8:
				 splatter = Instantiate (Dabri_8, transform.position, transform.rotation) as GameObject;
			break;
			case 9:
				 splatter = Instantiate (Dabri_9, transform.position, transform.rotation) as GameObject;
			break;
			default:
				 splatter = Instantiate (Dabri_1, transform.position, transform.rotation) as GameObject;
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
	private GameObject splatter;
	// Update is called once per frame
	void Update () {
		life += Time.deltaTime;
		if(life > 0.3f){
			Destroy(gameObject);
		}
	}
	
}
