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
	float aaaa;
	float aresy;
	Vector3 xx;
	Vector3 xxx;
	Vector3 xxxx;
	Transform pickedObject;
	
	void Start () {
		eyestito = PlayerPrefs.GetFloat("eyes",50);
		aaaa =  eyestito/100*3.48f;
		gameObject.transform.localPosition = new Vector3(0f, aaaa ,0f);
		
	}
	
	void Update () {
	if (Input.touchCount >=1)
				{
	    Touch touch = Input.GetTouch(0);
		
        if (touch.phase == TouchPhase.Began)
								{
			Ray r = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			
            RaycastHit hit;
			if (collider && collider.Raycast(r, out hit, 100)) {
				alithia = 1;
				
				
				
				gameObject.transform.localScale = new Vector3(3f, 3f, 1f);
				
				xxxx = gameObject.transform.position;
			xxx = cam.WorldToScreenPoint(gameObject.transform.position);
			}
			
		}
            else {
			Touch endTouch = Input.GetTouch(0);
			if (endTouch.phase == TouchPhase.Ended){
				gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
				
				alithia = 0;
			}
			}
		}
	
	if (alithia == 1){
		
		Vector3 aa = cam.transform.InverseTransformPoint(new Vector3(0,0,0));
	  xx = cam.ScreenToWorldPoint(new Vector3(xxx.x,Input.GetTouch(0).position.y, xxx.z));
        if(xx.y >= 11.2f)
			xx.y = 11.2f;
		else if(xx.y <= .2)
			xx.y = .2f;
		gameObject.transform.position = new Vector3(xxxx.x, xx.y, xxxx.z);
		eyestito = (gameObject.transform.localPosition.y/3.48f)*100;
   PlayerPrefs.SetFloat("eyes",eyestito);
	}
	}
}
