/*
 * Slides this object along local y toward +20 or -20, driven by the arrow keys or by the first
 * touch. Each frame's Lerp step is deltaTime of the remaining gap.
 */
using UnityEngine;

public class mcrightleft : MonoBehaviour {
	int epiase;
	int epiase1;
	public GameObject belosar;
	public GameObject belosde;
	bool deksia;
	bool akri = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey(KeyCode.LeftArrow)){
			// After a baraplai trigger clears akri, a move passes only below y 2 (up) or above y
			// -2 (down). A move that passes sets akri true again, and the single | evaluates both
			// sides.
			if (akri == true | transform.localPosition.y < 2){
				akri = true;
				transform.localPosition = Vector3.Lerp (transform.localPosition, Vector3.up*20, 1*Time.deltaTime);
			}
				deksia = false;
			}
		if (Input.GetKey(KeyCode.RightArrow)){
			if (akri == true | transform.localPosition.y > -2){
				akri = true;
				transform.localPosition = Vector3.Lerp (transform.localPosition, Vector3.down * 20, 1*Time.deltaTime);
				
				}
				deksia = true;
				}
			
			
		if (Input.touchCount >=1)
				{
				if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Stationary){
            Ray r = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit;
			// belosar is tested first within 100 units, so a ray hitting both moves up.
			if (belosar.collider && belosar.collider.Raycast(r, out hit, 100)) {
				if (akri == true | transform.localPosition.y < 2){
				akri = true;
				transform.localPosition = Vector3.Lerp (transform.localPosition, Vector3.up * 20, 1*Time.deltaTime);
				}
			}
			
			else if (belosde.collider && belosde.collider.Raycast(r, out hit, 100)) {
				if (akri == true | transform.localPosition.y > -2){
				akri = true;
				transform.localPosition = Vector3.Lerp (transform.localPosition, Vector3.down * 20, 1*Time.deltaTime);
				}
			}
			}
		}
	}
	
	
	void OnTriggerEnter(Collider collision){
		if (collision.gameObject.name == "baraplai"){
			akri = false;
			
		}
		
	}
	
	void OnTriggerExit(Collider collision){
	}
}
