using UnityEngine;

public class sprite : MonoBehaviour {
	public Sprite[] sp;
	SpriteRenderer rend;
	int first = 1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Chosen once, on the first frame: 50 or fewer coins laid shows sp[0].
		if (first == 1){
			first = 0;
		rend = GetComponent<SpriteRenderer>();
		if (PlayerPrefs.GetInt("posa") <= 50){
		rend.sprite = sp[0];
		
		}
		
		else {
			rend.sprite = sp[1];
			
		}
		
		}
	}
}
