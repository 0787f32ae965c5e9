/*
 * Drives the gun and a timed shield offer through the static game state in _BaseClass. Each
 * trigger contact between an "fr" collider and this "sniper" object fires the gun. It spends
 * grenade ammo while cycle is above 2, flashes the matching muzzle and sets level from a running
 * hit count. The third star fruit contact while isShieldOn shows the shield button. Update then
 * either accepts a tap on it or, after 5 seconds, swaps it for a cash bonus.
 */
using System.Collections;
using UnityEngine;

public class Trigger : _BaseClass{
	
	
	// Use this for initialization
	void Start () {

		bcoll = GetComponent<BoxCollider>();
		MuzzleFlash.renderer.enabled = false;
		MuzzleFlashGL.renderer.enabled = false;
		shield.gameObject.SetActiveRecursively(false);
	}
	
	public GUITexture shield;
	public GameObject Doller;
	public GameObject _Particle;
	public Transform bonus;
	private BoxCollider bcoll;
	private int hits;
	private bool isShieldOffered;
	private float shieldTime;
	public AudioClip shoot;
	public GameObject MuzzleFlash;
	public GameObject MuzzleFlashGL;
	private int hitCount;
	public GameObject NormalGun;
	public GameObject GrenadeLancer;

	
	// Update is called once per frame
	void Update () {
		if(cycle > 2){
			// While cycle is above 2 the grenade launcher is in use, so the trigger area grows to
			// 5 by 5.
			bcoll.size = new Vector3 (5f, 5f, 1f);
		}
		else{bcoll.size = new Vector3 (1f, 1f, 1f);}
		
		if(isShieldOffered){
			shieldTime += Time.deltaTime;
			// If the offer is ignored for 5 seconds, it turns into a cash payout of 20 to 99,
			// because integer Random.Range excludes its upper bound. The star fruit count is also
			// cleared.
			if(shieldTime > 5f){
				Instantiate(Doller, bonus.position, Quaternion.identity);
				Instantiate(_Particle, _Particle.transform.position, Quaternion.identity);
				isShieldOffered = false;
				shieldTime = 0;
				shield.gameObject.SetActiveRecursively(false);
				doller += Random.Range(20, 100);
				hits = 0;
			}
		}
		
		
		
		if(Input.GetMouseButtonDown(0)){
			Vector3 touch = Input.mousePosition;
			if(isShieldOffered && shield.HitTest(touch)){
				isShieldOffered = false;
				Inst.isShield = true;
				shield.gameObject.SetActiveRecursively(false);
				_ShieldCollide.hit = 0;
				hits = 0;
			}		
		
		}
	}
	
	IEnumerator WaitForDisable(float disTime){
		yield return new WaitForSeconds(disTime);
		isShieldOffered = false;	
		shieldTime = 0;		
		shield.gameObject.SetActiveRecursively(false);
	}
	
	void OnTriggerEnter(Collider col){
		
		if(cycle > 2 && GL_Ammo < 1){
			cycle = 1;
			NormalGun.SetActiveRecursively(true);
			GrenadeLancer.SetActiveRecursively(false);
		}
		
		if(col.collider.tag == "fr" && transform.tag == "sniper"){
			if(cycle > 2){
				GL_Ammo--;
				audio.PlayOneShot(shoot);
				StartCoroutine(ShowMuzzleFlashGL());
			}
			else{audio.PlayOneShot(shoot);
			StartCoroutine(ShowMuzzleFlash());}
			
			
			hitCount++;
			
			// Every test is strict. The 1101st hit sets level 3, while a count of exactly 300
			// still gives level 0.
			if(hitCount > 4000){
				level = 5;
			}
			else if(hitCount > 2100){level = 4;}
			else if(hitCount > 1100){level = 3;
			}
			else if(hitCount > 600){level = 2;}
			else if(hitCount > 300){level = 1;}
			else{level = 0;}
		

		}
		
		// Spawned copies carry the "(Clone)" suffix, so only instantiated star fruit count here;
		// hits above 2 means the third contact.
		if(col.gameObject.name == "_StarFruit(Clone)" && isShieldOn){
			hits++;
			if(hits > 2){
				shield.gameObject.SetActiveRecursively(true);
				isShieldOffered = true;
			}
		}
		
	}

	IEnumerator ShowMuzzleFlash(){

		MuzzleFlash.renderer.transform.localRotation *= Quaternion.Euler(0f, 0f, Random.Range(-360, 360));
		MuzzleFlash.renderer.enabled = true;
		yield return new WaitForSeconds(0.05f);
		MuzzleFlash.renderer.enabled = false;
	}
	
	IEnumerator ShowMuzzleFlashGL(){

		MuzzleFlashGL.renderer.transform.localRotation *= Quaternion.Euler(0f, 0f, Random.Range(-360, 360));
		MuzzleFlashGL.renderer.enabled = true;
		yield return new WaitForSeconds(0.05f);
		MuzzleFlashGL.renderer.enabled = false;
	}
}
