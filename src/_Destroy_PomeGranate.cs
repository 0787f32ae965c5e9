/*
 * On a "sniper" trigger hit, spawns a particle effect, two splatter layers, a score popup and a
 * money icon. It then adds random money and score and destroys itself. Unlike the level-based
 * target, its rewards ignore the level and the speed flag. Help mode uses lower ranges: 10–49
 * money and 1–79 score, against 40–149 and 50–199 otherwise, with upper bounds excluded.
 */
using UnityEngine;

public class _Destroy_PomeGranate : VelocityTest {
	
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
			
			Vector3 splatterPos = new Vector3(transform.position.x,transform.position.y,8f);
			
			
			Instantiate(_Particle,transform.position,transform.rotation);
			
			Instantiate(Splatter,splatterPos,Splatter.transform.rotation);
			Instantiate(Splatter_back,splatterPos,Splatter_back.transform.rotation);
			
			
			pop = Instantiate(ScorePopup,Camera.main.WorldToViewportPoint(transform.position),Quaternion.identity)as GameObject;
			
			if(_BaseClass.isHelp){
				_BaseClass.doller += Random.Range(10,50);
				TempScore = Random.Range(1,80);
			}else{
				_BaseClass.doller += Random.Range(40,150);
				TempScore = Random.Range(50,200);
			}
			
			pop.guiText.text = "+" + TempScore;
			_BaseClass.Score += TempScore;
			
			
			Instantiate(doller,Camera.main.WorldToViewportPoint(transform.position),Quaternion.identity);
			
			Destroy(this.gameObject);
		}
		
	}
}
