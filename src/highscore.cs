/*
 * The shown score is "epiase" minus "epiase1", e.g. 12 and 3 give 9. Whenever that beats the
 * stored "highscore", it is shown and saved as the new value.
 */
using UnityEngine;

public class highscore : MonoBehaviour {
		private TextMesh highscoretext;
		
		void Start () {
		highscoretext = GetComponent<TextMesh>();
		}
		
		void Update () {
		if((PlayerPrefs.GetInt("epiase")-PlayerPrefs.GetInt("epiase1")) > PlayerPrefs.GetInt("highscore")){
				highscoretext.text = "High Score     "+(PlayerPrefs.GetInt("epiase")-PlayerPrefs.GetInt("epiase1")).ToString();
			PlayerPrefs.SetInt("highscore",(PlayerPrefs.GetInt("epiase")-PlayerPrefs.GetInt("epiase1")));
			}
			else {
			highscoretext.text = "High Score     "+PlayerPrefs.GetInt("highscore").ToString();
			}
		}
}
