/*
 * Shows the stored "epiase1" integer in this object's TextMesh, refreshed every frame.
 */
using UnityEngine;

public class Besttime : MonoBehaviour {
		private TextMesh besttext;
		
		void Start () {
		besttext = GetComponent<TextMesh>();
		}

		
		void Update () {
		besttext.text = PlayerPrefs.GetInt("epiase1").ToString();
		}
}
