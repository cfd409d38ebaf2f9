/*
 * Lets a touch drag this object vertically to set a height saved as the "eyes" pref, a percentage
 * of 3.48 local units.
 */
using UnityEngine;

public class pame : MonoBehaviour {
    public float eyestito;
	public Camera cam;
 int alithia;
	string filename = string.Empty;
	string fileNameBase = string.Empty;
	string fileWriter;
	float maxPickingDistance = 2000f;
	Vector3 asa;
	float height;
	float aresy;
	Vector3 dragPoint;
	Vector3 screenPoint;
	Vector3 pickPosition;
	Transform pickedObject;
	
	void Start () {
		eyestito = PlayerPrefs.GetFloat("eyes",50);
		// The default 50 gives local y 1.74.
		height =  eyestito/100*3.48f;
		gameObject.transform.localPosition = new Vector3(0f, height ,0f);
		
	}
	
	void Update () {
	if (Input.touchCount >=1)
				{
	    Touch touch = Input.GetTouch(0);
		
        if (touch.phase == TouchPhase.Began)
								{
			Ray r = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			
            RaycastHit hit;
			// A drag starts only when the touch's Began ray hits this object's own collider within
			// 100 units. The object's screen depth is recorded so later frames can map touch y
			// back into the world.
			if (collider && collider.Raycast(r, out hit, 100)) {
				alithia = 1;
				
				
				
				gameObject.transform.localScale = new Vector3(3f, 3f, 1f);
				
				pickPosition = gameObject.transform.position;
			screenPoint = cam.WorldToScreenPoint(gameObject.transform.position);
			}
			
		}
            else {
			if (touch.phase == TouchPhase.Ended){
				gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
				
				alithia = 0;
			}
			}
		}
	
	if (alithia == 1){
		
	  // The drag point is clamped to world y 0.2–11.2 and x and z stay fixed. The saved percentage
	  // follows local y, e.g. 1.74 becomes 50.
	  dragPoint = cam.ScreenToWorldPoint(new Vector3(screenPoint.x,Input.GetTouch(0).position.y, screenPoint.z));
        if(dragPoint.y >= 11.2f)
			dragPoint.y = 11.2f;
		else if(dragPoint.y <= .2)
			dragPoint.y = .2f;
		gameObject.transform.position = new Vector3(pickPosition.x, dragPoint.y, pickPosition.z);
		eyestito = (gameObject.transform.localPosition.y/3.48f)*100;
   PlayerPrefs.SetFloat("eyes",eyestito);
	}
	}
}
