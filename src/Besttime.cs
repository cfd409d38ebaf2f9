using UnityEngine;

public class Besttime : MonoBehaviour {
		private TextMesh besttext;
		
		void Start () {
		besttext = (TextMesh)transform.gameObject.transform.GetComponent(typeof(TextMesh));
		}

		
		void Update () {
		besttext.text = PlayerPrefs.GetInt("epiase1").ToString();
		}
}
