using UnityEngine;

public class imageface : MonoBehaviour {
	public GameObject cam;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Points the local forward axis at cam every frame.
		transform.LookAt(cam.transform,Vector3.up);
	}
}
