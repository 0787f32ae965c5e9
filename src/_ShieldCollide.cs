using UnityEngine;

/// <summary>
/// Counts collisions in a static field. The fourth one clears `Inst.isShield` and resets the count
/// to zero.
/// </summary>
public class _ShieldCollide : MonoBehaviour {
	
	public static int hit;
	
	
	void Start () {
		hit = 0;
	}
	
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision col){
		hit ++;
		if(hit > 3){
			hit = 0;
			Inst.isShield = false;
		}
	}
}
