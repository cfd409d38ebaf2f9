/*
 * Each frame, shows the integer saved under PlayerPrefs key "epiase" on this object's TextMesh.
 */
using UnityEngine;

public class wrong : MonoBehaviour {
	private TextMesh wrongs;
	void Start () {
		//将GameObject(游戏物体)的 TextMesh组建赋值给wrongs
		wrongs = gameObject.transform.GetComponent<TextMesh>();
	}
	void Update () {
		//游戏物体 3D文字 赋值
		wrongs.text = PlayerPrefs.GetInt ("epiase").ToString ();
	}
}
