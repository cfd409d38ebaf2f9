/*
 * Spawns app prefabs at positions read line by line from the rockcopy text resource. Levels 1–3
 * use 160, 200 and 260 lines; level 4 and above use 300.
 */
using UnityEngine;

public class mila : MonoBehaviour {
 public GameObject app;
 public int a;
 string[] rocc;
 string[] rocca;
 int items = 150;

	// Use this for initialization
	void Start () {
		milaa();
	}
	
	public void milaa () {
TextAsset rock = Resources.Load<TextAsset>("rockcopy"); 
string dedomena = rock.text;
rocc = dedomena.Split("\n"[0]);
		if (PlayerPrefs.GetInt("level",1) == 1){
			items = 160;
		}
		else if (PlayerPrefs.GetInt("level",1) == 2){
			items = 200;
		}
		else if (PlayerPrefs.GetInt("level",1) == 3){
			items = 260;
		}
		else if (PlayerPrefs.GetInt("level",1) >= 4){
			items = 300;
		}
	for (int i=0; i<items; i++)
	{	
		rocca = rocc[i].Split(" "[0]);
		// Each line's first three space-separated numbers give x, y−5 and z. InvariantCulture
		// keeps the decimal point independent of device locale.
		Instantiate(app,new Vector3(float.Parse(rocca[0],System.Globalization.CultureInfo.InvariantCulture),(float.Parse(rocca[1],System.Globalization.CultureInfo.InvariantCulture) -5f),float.Parse(rocca[2],System.Globalization.CultureInfo.InvariantCulture)),transform.rotation);
	}	
// posaaaa records the resource's total line count, not the spawned count.
PlayerPrefs.SetInt("posaaaa",rocc.Length);
		PlayerPrefs.SetInt("posa",0);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
