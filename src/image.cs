using UnityEngine;

public class image : MonoBehaviour {
	public GameObject cam;
	public float dist;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		dist = Vector3.Distance(transform.position,cam.transform.position);
		// Green within 1000 units of cam, red otherwise, reassigned every frame.
		if (dist < 1000){
			gameObject.renderer.material.color = Color.green;
			
		}
		else {
			gameObject.renderer.material.color = Color.red;
			
		}
	}
}
