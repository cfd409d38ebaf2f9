/*
 * Counts passes through start-finish, middle1, middle2 in that order. A second start-finish pass
 * sets "antipalos" to 1 and restarts the cycle; out-of-order triggers are ignored.
 */
using UnityEngine;

public class antipalos : MonoBehaviour {
	int pista= 0;
	// Use this for initialization
	void Start () {
	PlayerPrefs.SetInt("antipalos",0);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider collision){
		if (collision.gameObject.name == "start-finish"){
			if (pista == 0){
		pista = 1;
			}
			else if (pista == 3){
				PlayerPrefs.SetInt("antipalos",1);
					pista = 0;
				
			}
			}
							if (collision.gameObject.name == "middle1" && pista == 1){
								pista = 2;
								}
							
							
							if (collision.gameObject.name == "middle2" && pista == 2){
								pista = 3;
								}
							
	}
	
	
}
