/*
 * Each frame mirrors isShield onto the Shield tree; every second, unless isOver, a random fruit
 * prefab is cloned at this object's position.
 */
using UnityEngine;

public class Inst : MonoBehaviour {
	
	public static bool isShield;
	public static bool isOver;
	
	public GameObject[] fruits;
	public GameObject Shield;
	
	float time;
	
	void Start () {
	
	}
	
	void Update () {
		Shield.SetActiveRecursively(isShield);
		
		time += Time.deltaTime;
		if(time >= 1f){
			time = 0;
			if(!isOver){
				Instantiate(fruits[Random.Range(0,fruits.Length)],transform.position,transform.rotation);
			}
		}
	}
}
