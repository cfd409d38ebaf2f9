/*
 * Each frame pushes this rigidbody forward while within 300 units of car, and backward once
 * farther.
 */
using UnityEngine;

public class akolouth : MonoBehaviour {
	public GameObject car;
	public float dist;
	
	void Start () {
	
	}
	
	
	void Update () {
		dist = Vector3.Distance(transform.position,car.transform.position);
		if(dist < 300){
			rigidbody.AddRelativeForce(Vector3.forward * 100);
	}
		else {
			rigidbody.AddRelativeForce(Vector3.back * 100);
	}
	}
}
