/*
 * Plays right when "epiase" rises above the last value seen and wrong when "epiase1" does. Both
 * tracked values reset once "epiase" reads 0.
 */
using UnityEngine;

public class sound_c_ : MonoBehaviour {
	public int epiase;
	int epiase1;
	
	public AudioClip right;
	public AudioClip wrong;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("epiase")==0){
		epiase = 0;
		epiase1 = 0;
		}
		if (PlayerPrefs.GetInt("epiase") > epiase){
			epiase = PlayerPrefs.GetInt("epiase");
			audio.volume = 0.9f;
			audio.PlayOneShot(right);
			}
		if(PlayerPrefs.GetInt("epiase1") > epiase1){
			epiase1 = PlayerPrefs.GetInt("epiase1");
			audio.volume = 0.35f;
			audio.PlayOneShot(wrong);
		}
	}
}
