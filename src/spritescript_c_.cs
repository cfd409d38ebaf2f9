/*
 * Shows "Level N" from the "level" pref and writes that level's target to "synol": 20, 25 and 35
 * for levels 1–3, and 50 from level 4 on.
 */
using UnityEngine;

public class spritescript_c_ : MonoBehaviour {
	public GameObject lev;
	private TextMesh gameovertext;
	private TextMesh leveltext;
	/// <summary>
	/// Components are fetched on every call rather than in Start, so calls from other scripts don't
	/// depend on this Start having run. A level below 1 matches no branch and leaves "synol" and
	/// the caption unchanged.
	/// </summary>
	public void level () {
		leveltext = lev.GetComponent<TextMesh>();
		gameovertext = GetComponent<TextMesh>();
		
		leveltext.text = "Level "+PlayerPrefs.GetInt("level",1);
		
		if (PlayerPrefs.GetInt("level",1) == 1){
			PlayerPrefs.SetInt("synol",20);
						gameovertext.text = "Your goal in the first of \nthe four levels is to collect \n20 coins without falling on a rock...\nEvery time you fall on a rock the game restarts...\n...Click here to START...";
				
		}
		else if (PlayerPrefs.GetInt("level",1) == 2){
			PlayerPrefs.SetInt("synol",25);
			gameovertext.text = "Congratulations you completed the first level!!!\nNow in the next level there are more rocks and\ncoins and your goal is to catch 25 of them...\n...Click here to START...";
		}
		else if (PlayerPrefs.GetInt("level",1) == 3){
			PlayerPrefs.SetInt("synol",35);
			gameovertext.text = "Great you have completed the second \nlevel like a CHAMP!!!\nTwo more levels to complete this game!\nIn this level you must catch 35 coins...\n...Click here to START...";
		}
		else if (PlayerPrefs.GetInt("level",1) == 4){
			PlayerPrefs.SetInt("synol",50);
			gameovertext.text = "You are the best!!!\nThere is only one more level left!!!\nBut this level is a difficult one\nyou must catch 50 coins...\n...Click here to START...";
		}
		else if (PlayerPrefs.GetInt("level",1) >= 5){
			PlayerPrefs.SetInt("synol",50);
			gameovertext.text = "You've completed the game!!!\nIf you want to continue to play...\n...Click here...";
		}
		}
	// Use this for initialization
	void Start () {
	level();
	// Writes back the level read with default 1, so an absent key becomes a stored 1.
	PlayerPrefs.SetInt("level",PlayerPrefs.GetInt("level",1));
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
