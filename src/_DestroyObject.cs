/*
 * Scores a fruit when the "sniper" trigger touches it: it spawns a particle burst and a splatter,
 * adds points by level, then destroys the fruit. Higher levels give larger score ranges, and
 * isHelp lowers them. The static VelocityTest.isSpeed doubles the score and shows a popup. From
 * level 3 up, a cash popup also appears and doller grows.
 */
using UnityEngine;

public class _DestroyObject : VelocityTest {
	
	// Use this for initialization
	void Start () {
	
	}
	
	public GameObject ScorePopup;
	// Update is called once per frame
	void Update () {
	
	}	
	/// <summary>
	/// This instance field hides the inherited static int doller, so the cash total below has to be
	/// written as _BaseClass.doller.
	/// </summary>
	public GameObject doller;
	public GameObject Splatter;
	private GameObject pop;
	
	public GameObject _Particle;
	private int TempScore;
	
	void OnTriggerEnter(Collider col){
		if(col.collider.tag == "sniper"){
		// The splatter keeps the fruit's x and y but is placed at z 8.
		Vector3 splatterPos = new Vector3(transform.position.x, transform.position.y, 8f);
		
		Instantiate(_Particle, transform.position, transform.rotation);		
		Instantiate(Splatter, splatterPos, Splatter.transform.rotation);
			switch(level){
			
				case 1 : 
					if(isHelp){TempScore = Random.Range(1, 25);}
					else{TempScore = Random.Range(5, 50);}
					
					if(VelocityTest.isSpeed){
						// Popups go at the fruit's viewport point, the space GUIText uses for
						// positions, and appear only in speed mode.
						pop = Instantiate(ScorePopup, Camera.main.WorldToViewportPoint (transform.position) , Quaternion.identity) as GameObject;
						// At level 1 without help, a draw of 30 from the 5 to 49 range becomes 60
						// in speed mode.
						TempScore = TempScore * 2;
						pop.guiText.text = "+" + TempScore;
					}
					Score += TempScore;
				break;
				case 2:
					if(isHelp){TempScore = Random.Range(1, 40);}
					else{TempScore = Random.Range(20, 80);}
					
					if(VelocityTest.isSpeed){
						pop = Instantiate(ScorePopup, Camera.main.WorldToViewportPoint (transform.position) , Quaternion.identity) as GameObject;
						TempScore = TempScore * 2;
						pop.guiText.text = "+" + TempScore;
					}
					Score += TempScore;
				break;	
				case 3:
					if(isHelp){TempScore = Random.Range(1, 50);}
					else{TempScore = Random.Range(40, 100);}
					
					if(VelocityTest.isSpeed){
						pop = Instantiate(ScorePopup, Camera.main.WorldToViewportPoint (transform.position) , Quaternion.identity) as GameObject;
						TempScore = TempScore * 2;
						pop.guiText.text = "+" + TempScore;
					}
					Score += TempScore;
					
					Instantiate(doller, Camera.main.WorldToViewportPoint (transform.position) , Quaternion.identity);
					_BaseClass.doller += Random.Range(1, 100);
				break;	
				case 4:
					if(isHelp){TempScore = Random.Range(1, 75);}
					else{TempScore = Random.Range(80, 150);}
					
					if(VelocityTest.isSpeed){
						pop = Instantiate(ScorePopup, Camera.main.WorldToViewportPoint (transform.position) , Quaternion.identity) as GameObject;
						TempScore = TempScore * 2;
						pop.guiText.text = "+" + TempScore;
					}
					Score += TempScore;
					
					Instantiate(doller, Camera.main.WorldToViewportPoint (transform.position) , Quaternion.identity);
					_BaseClass.doller += Random.Range(100, 200);
				break;
				case 5 :
					if(isHelp){TempScore = Random.Range(1, 100);}
					else{TempScore = Random.Range(160, 200);}
					
					if(VelocityTest.isSpeed){
						pop = Instantiate(ScorePopup, Camera.main.WorldToViewportPoint (transform.position) , Quaternion.identity) as GameObject;
						TempScore = TempScore * 2;
						pop.guiText.text = "+" + TempScore;
					}
					Score += TempScore;
					
					Instantiate(doller, Camera.main.WorldToViewportPoint (transform.position) , Quaternion.identity);
					_BaseClass.doller += Random.Range(200, 300);
				break;
				// Level 0 and any level above 5 add 1 to 9 points, with no popup and no cash.
				default:
					Score += Random.Range(1, 10);
				break;
			}
		Destroy(transform.gameObject);
		}
		
	
	}
}
