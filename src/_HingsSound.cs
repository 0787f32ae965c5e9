using UnityEngine;

/// <summary>
/// On each collision, plays one of twelve clips at random through the attached `AudioSource`.
/// </summary>
public class _HingsSound : MonoBehaviour {
	
	public AudioClip sound1;
	public AudioClip sound2;
	public AudioClip sound3;
	public AudioClip sound4;
	public AudioClip sound5;
	public AudioClip sound6;
	public AudioClip sound7;
	public AudioClip sound8;
	public AudioClip sound9;
	public AudioClip sound10;
	public AudioClip sound11;
	public AudioClip sound12;
	
	int rand;
	
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision collision){
		// Integer `Random.Range` gives 0 to 12. The value 0 falls to the default and plays
		// `sound1`, so `sound1` plays with a chance of 2 in 13 and each other clip with 1 in 13.
		rand = Random.Range(0,13);
		switch(rand){
			case 1:
				audio.PlayOneShot(sound1);
				break;
			case 2:
				audio.PlayOneShot(sound2);
				break;
			case 3:
				audio.PlayOneShot(sound3);
				break;
			case 4:
				audio.PlayOneShot(sound4);
				break;
			case 5:
				audio.PlayOneShot(sound5);
				break;
			case 6:
				audio.PlayOneShot(sound6);
				break;
			case 7:
				audio.PlayOneShot(sound7);
				break;
			case 8:
				audio.PlayOneShot(sound8);
				break;
			case 9:
				audio.PlayOneShot(sound9);
				break;
			case 10:
				audio.PlayOneShot(sound10);
				break;
			case 11:
				audio.PlayOneShot(sound11);
				break;
			case 12:
				audio.PlayOneShot(sound12);
				break;
				
			default:
				audio.PlayOneShot(sound1);
				break;
		}
	}
}
