/*
 * Looks at car and eases toward a fixed point in car's local space; the factor 40×deltaTime is
 * about 0.67 at 60 fps.
 */
using UnityEngine;

public class camera : MonoBehaviour {
	public GameObject car;
	private Vector3 thePosition;
	
	void Start () {
	}
	
	
	void Update () {
		thePosition = car.transform.TransformPoint (2.072477f,-0.02666138f,1.954361f);
		
		transform.LookAt(car.transform,Vector3.up);
		
		transform.position = Vector3.Lerp(transform.position,thePosition, Time.deltaTime * 40);
		}
}
