/*
 * When a collider tagged "sniper" enters this object's trigger, it spawns a particle effect and
 * two splatter layers, then rolls a score whose range depends on `_BaseClass.level` and
 * `_BaseClass.isHelp`. The score is doubled, and a popup is shown, only while
 * `VelocityTest.isSpeed` is set. Levels 3 to 5 also spawn the `doller` prefab and add a random
 * money amount. The object destroys itself after scoring, so each hit scores once.
 */
using UnityEngine;

public class _DestroyObject_star : VelocityTest {
	
	public GameObject ScorePopup;
	public GameObject doller;
	public GameObject Splatter;
	public GameObject Splatter_back;
	
	GameObject pop;
	
	public GameObject _Particle;
	
	int TempScore;
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnTriggerEnter (Collider col){
		
		if(col.collider.tag == "sniper"){
			
			// Only x and y follow the object; z is fixed at 8, so both splatter layers always sit
			// at the same depth.
			Vector3 splatterPos = new Vector3(transform.position.x,transform.position.y,8f);
			
			
			Instantiate(_Particle,transform.position,transform.rotation);
			
			Instantiate(Splatter,splatterPos,Splatter.transform.rotation);
			Instantiate(Splatter_back,splatterPos,Splatter_back.transform.rotation);
			
			// Integer `Random.Range` excludes its upper bound, so level 1 normal play rolls 5 to
			// 49. Each higher level doubles both bounds. Help mode uses a lower range that starts
			// at 1.
			switch(_BaseClass.level){
				case 1:
					if(_BaseClass.isHelp){
						TempScore = Random.Range(1,20);
					}else{
						TempScore = Random.Range(5,50);
					}
					// The popup is placed at the object's viewport coordinates, which is the space
					// GUIText positions use. For example, a level 2 roll of 30 becomes 60 and
					// shows "+60".
					if(VelocityTest.isSpeed){
						pop = Instantiate(ScorePopup,Camera.main.WorldToViewportPoint(transform.position),Quaternion.identity)as GameObject;
						TempScore = TempScore * 2;
						pop.guiText.text = "+" + TempScore;
					}
					
					_BaseClass.Score += TempScore;
					break;
				case 2:
					if(_BaseClass.isHelp){
						TempScore = Random.Range(1,40);
					}else{
						TempScore = Random.Range(10,80);
					}
					if(VelocityTest.isSpeed){
						pop = Instantiate(ScorePopup,Camera.main.WorldToViewportPoint(transform.position),Quaternion.identity)as GameObject;
						TempScore = TempScore * 2;
						pop.guiText.text = "+" + TempScore;
					}
					
					_BaseClass.Score += TempScore;
					break;
				case 3:
					if(_BaseClass.isHelp){
						TempScore = Random.Range(1,80);
					}else{
						TempScore = Random.Range(20,160);
					}
					if(VelocityTest.isSpeed){
						pop = Instantiate(ScorePopup,Camera.main.WorldToViewportPoint(transform.position),Quaternion.identity)as GameObject;
						TempScore = TempScore * 2;
						pop.guiText.text = "+" + TempScore;
					}
					
					_BaseClass.Score += TempScore;
					// From level 3 up, a hit also pays money: 1–99 at level 3, 100–199 at level 4
					// and 200–299 at level 5.
					Instantiate (doller,Camera.main.WorldToViewportPoint(transform.position),Quaternion.identity);
					_BaseClass.doller += Random.Range(1,100);
					break;
				case 4:
					if(_BaseClass.isHelp){
						TempScore = Random.Range(1,160);
					}else{
						TempScore = Random.Range(40,320);
					}
					if(VelocityTest.isSpeed){
						pop = Instantiate(ScorePopup,Camera.main.WorldToViewportPoint(transform.position),Quaternion.identity)as GameObject;
						TempScore = TempScore * 2;
						pop.guiText.text = "+" + TempScore;
					}
					
					_BaseClass.Score += TempScore;
					Instantiate (doller,Camera.main.WorldToViewportPoint(transform.position),Quaternion.identity);
					_BaseClass.doller += Random.Range(100,200);
					break;
				case 5:
					if(_BaseClass.isHelp){
						TempScore = Random.Range(1,320);
					}else{
						TempScore = Random.Range(80,400);
					}
					if(VelocityTest.isSpeed){
						pop = Instantiate(ScorePopup,Camera.main.WorldToViewportPoint(transform.position),Quaternion.identity)as GameObject;
						TempScore = TempScore * 2;
						pop.guiText.text = "+" + TempScore;
					}
					
					_BaseClass.Score += TempScore;
					Instantiate (doller,Camera.main.WorldToViewportPoint(transform.position),Quaternion.identity);
					_BaseClass.doller += Random.Range(200,300);
					break;
				// Any level outside 1–5 adds 1 to 9 points, with no popup and no money.
				default:
					_BaseClass.Score += Random.Range(1,10);
					break;
			}
			
			
			
			Destroy(this.gameObject);
		}
		
	}
}
