/*
 * Each spawned pickup becomes a coin or a rock, and contact with Mcquee scores it. A coin adds to
 * "epiase", plays right and calls auto.kerd() once "synol" is reached. A rock adds to "epiase1",
 * plays wrong and calls auto.ksana().
 */
using UnityEngine;

public class touchapple : MonoBehaviour {
	
	int epiase;
	int epiase1;
	
	public AudioClip right;
	public AudioClip wrong;
	bool aa = false;
	bool aa1 = false;
	bool iscoin = false;
	SpriteRenderer rend;
	public GameObject rock;
	public GameObject coin;
	public GameObject cam;
	public GameObject posa;
	private TextMesh posatext;
	public NewBehaviourScript auto;
	bool coincaught =false;
	
	// Use this for initialization
	void Start () {
		posatext = posa.GetComponent<TextMesh>();
		// The shared "poio" count decides the type: every fourth Start keeps the coin and counts
		// it in "posa", e.g. 4, 8 and 12. Other values keep the rock and count it in "posa1".
		PlayerPrefs.SetInt("poio",PlayerPrefs.GetInt("poio") +1);
		if ((PlayerPrefs.GetInt("poio")) % 4 == 0){
			PlayerPrefs.SetInt("posa",PlayerPrefs.GetInt("posa") +1);
		aa = true;
		iscoin = true;
		rock.SetActive(false);
		}
		else {
			PlayerPrefs.SetInt("posa1",PlayerPrefs.GetInt("posa1") +1);
			aa = true;
			coin.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void konter () {
		posatext.text = PlayerPrefs.GetInt("epiase").ToString();
	}
	void OnTriggerEnter(Collider collision){
		
		// A coin turns to face cam when it enters a trigger named camera.
		if (collision.gameObject.name == "camera" && iscoin == true){
			transform.LookAt(cam.transform,Vector3.up);
		}
		
		else
		if (collision.gameObject.name == "Mcquee"){
			if(coin.activeSelf){
			PlayerPrefs.SetInt("epiase",PlayerPrefs.GetInt("epiase") +1);
			audio.volume = 0.9f;
			audio.PlayOneShot(right);
			coincaught = true;
			
			posatext.text = PlayerPrefs.GetInt("epiase").ToString();
					// Without braces only the kerd call depends on this check; the coin hides
					// either way.
					if (PlayerPrefs.GetInt("epiase") >= PlayerPrefs.GetInt("synol",25))
									auto.kerd();
									coin.SetActive(false);
			}
			else if (rock.activeSelf){
			PlayerPrefs.SetInt("epiase1",PlayerPrefs.GetInt("epiase1") +1);
					
					auto.ksana();
					audio.volume = 0.35f;
			audio.PlayOneShot(wrong);
			}
			

			
			}
								
		}
	/// <summary>
	/// The coin reappears when Mcquee leaves, so the same pickup can be scored on a later pass.
	/// </summary>
	void OnTriggerExit(Collider collision){
		if (collision.gameObject.name == "Mcquee" && coincaught == true){
			coin.SetActive(true);
					coincaught =false;
		}
	}
}
