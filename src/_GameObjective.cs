/*
 * Tracks hits from colliders tagged "fr", ends the game when health has run out, and buys back
 * health with money in help mode.
 */
using UnityEngine;

public class _GameObjective : _BaseClass {
	
	public GameObject GameOver;
	public GameObject HitEffect;
	public AudioClip LostHealth;
	public GameObject GetHealth;
	
	int hits;
	GameObject RevMobAddlink;
	
	void Start () {
		hits = 0;
	}
	
	void Update () {
		HealthRecover();
	}
	
	/// <summary>
	/// Retagging to "frx" keeps this collider from counting again. Because `hits` is reset before
	/// the increment, the first health loss comes on the fourth hit (`hits` goes 0, 1, 2, 3, then
	/// damage). After that, `hits` stands at 1, so damage comes every third hit.
	/// </summary>
	void OnCollisionEnter(Collision coll){
		if(coll.collider.tag == "fr"){
			coll.collider.tag = "frx";
			if(_BaseClass.Health <1){
				Inst.isOver = true;
				Instantiate(GameOver);
				Destroy(this.gameObject);
				
			}else if(hits > 2){
				hits = 0;
				Instantiate(HitEffect);
				_BaseClass.Health --;
				audio.PlayOneShot(LostHealth);
			
			}
			hits ++;
		}
	}
	
	/// <summary>
	/// Runs every frame, so it keeps buying health until money or need runs out. The tiers are
	/// checked from the largest down. For example, with health 3 and 250 money, the 200 tier adds
	/// 2, leaving health 5 and 50 money.
	/// </summary>
	void HealthRecover(){
		if(_BaseClass.isHelp && _BaseClass.Health < 4){
			if(_BaseClass.doller > 399){
				_BaseClass.Health = 4;
				_BaseClass.doller -= 400;
				Instantiate(GetHealth);
			}
			else if(_BaseClass.doller >299){
				_BaseClass.Health += 2;
				_BaseClass.doller -= 300;
				Instantiate(GetHealth);
			}else if(_BaseClass.doller > 199){
				_BaseClass.Health += 2;
				_BaseClass.doller -= 200;
				Instantiate(GetHealth);
			}else if(_BaseClass.doller > 99 ){
				_BaseClass.Health ++;
				_BaseClass.doller -= 100;
				Instantiate(GetHealth);
			}
			
		}
	}
		
}
