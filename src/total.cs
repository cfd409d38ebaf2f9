using UnityEngine;

public class total : MonoBehaviour {
	private TextMesh totals;
	
	// Use this for initialization
	void Start () {
		totals = GetComponent<TextMesh>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Caught coins, reread every frame from PlayerPrefs.
		totals.text = "Total Coins    "+PlayerPrefs.GetInt("epiase").ToString();
		
		
	}
}
