/*
 * Runs rounds for this rigidbody and the mcqn object: a countdown held in starttimer, then a run
 * timed by timer. A run ends when ksana (rock) or kerd (target reached) is called, or when a
 * middle2 lap trigger fires. Before each run both objects go back to the poses saved in Start, and
 * the PlayerPrefs counters shared with other scripts are zeroed. A touch or mouse release starts a
 * run only while arxii is false. arxii returns to false on level completion, after which mi and sp
 * rebuild the level.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
		float speed = 1f;
		float antspeed = 1f; 
		private string zone;
		public AudioClip aaaa;
		public AudioClip aaaa1;
		
		float timer = 10000;
		int pista;
		int aaa;
		int pista1 = 1;
		bool score;
		bool end;
		bool end1;
		bool over = true;
		public GameObject gameover;
		public GameObject mcqn;
		public GameObject count;
		public GameObject star;
		public GameObject star2;
		private TextMesh gameovertext;
		float starttimer = 5f;
		Vector3 arxi;
		Quaternion arxiq;
		Vector3 antarxi;
		Quaternion antarxiq;
		
		public mila mi;
		
		public spritescript_c_ sp;
		
		public touchapple to;
		bool arxii =false;
		
		int deyt;
		
		System.DateTime aa2;
		
		System.DateTime lapstart;
		
		bool akri = false;
		
		
	/// <summary>
	/// Reaches the current Android activity through Unity's JNI bridge and calls a static Java
	/// method named cache on its class; the using blocks dispose both Java handles.
	/// </summary>
	public void cache () {
        using (AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
            using (AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity")) {
                currentActivity.CallStatic("cache");
                Debug.Log("Called back from Unity");
            }
        }
    }
    public void play () {
    cache();
        Debug.Log("Called back from Unity");
    }

		/// <summary>
		/// Zeroes the shared counters and plays aaaa1. Saves the start poses that every reset
		/// reuses, then hides mcqn, count and star2 and shows star until the first touch.
		/// </summary>
		void Start () {
			
        starttimer = 6f;
		
        lapstart = System.DateTime.Now;
        aa2 = System.DateTime.Now;
		
		PlayerPrefs.SetInt("epiase",0);
		PlayerPrefs.SetInt("epiase1",0);
		PlayerPrefs.SetInt("poio",0);
		PlayerPrefs.SetInt("posa",0);
		PlayerPrefs.SetInt("posa1",0);
		PlayerPrefs.SetInt("arxii",0);

		audio.clip = aaaa1;
			audio.Play();
			
		arxi = transform.position;
		arxiq = transform.rotation;
		
		antarxi = mcqn.transform.position;
		antarxiq = mcqn.transform.rotation;
		
		gameovertext = gameover.GetComponent<TextMesh>();
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
			mcqn.SetActive(false);
			
			count.SetActive(false);
			star.SetActive (true);
			star2.SetActive (false);
		}
		
		/// <summary>
		/// Rock hit: timer -0.1 selects the message window in Update, which lasts about 3.9 s until
		/// timer passes -4 and the round resets. mcqn's collider stays off meanwhile.
		/// </summary>
		public void ksana () {
		PlayerPrefs.SetInt("epiase1",0);
			aa2 = System.DateTime.Now;
			timer = -0.1f;
			mcqn.collider.enabled = false;
			star2.SetActive(true);
			audio.Stop();
			deyt = 0;
		}
		
		/// <summary>
		/// Target reached: -0.5 also falls in the (-4, 0) window, where the epiase check takes the
		/// level-complete path.
		/// </summary>
		public void kerd () {
			aa2 = System.DateTime.Now;
			timer = -0.5f;
			audio.Stop();
			mcqn.collider.enabled = false;
			star2.SetActive(true);
			deyt = 0;
		}
		
		void Update () {
			// Armed countdown: both objects are pinned at their start poses and the floor is
			// shown, e.g. starttimer 3.4 shows "3...". epiase is held at 0 throughout.
			if (starttimer>=1 && starttimer <=6 && arxii ==true){
						starttimer -= Time.deltaTime;
						transform.position = arxi;
						transform.rotation = arxiq;
					mcqn.transform.position = antarxi;
					mcqn.transform.rotation = antarxiq;
						rigidbody.velocity = Vector3.zero;
					gameovertext.text = Mathf.FloorToInt(starttimer).ToString()+ "...";
					
			PlayerPrefs.SetInt("epiase",0);
			to.konter();
			
			}
			
			else if (starttimer >=6.5){
				starttimer -= Time.deltaTime;
			}
			else if (starttimer >6 && starttimer < 6.5){
				starttimer = 5;
				
				
				audio.clip = aaaa;
			audio.Play();
				}
			else {
					starttimer -= Time.deltaTime;
					// Go! shows until 0. Then mcqn's collider is enabled, and starttimer is parked
					// at -2 so this step runs once.
					if (starttimer < 1 && starttimer >0){
						gameovertext.text ="Go! Go! Go!";
					}
					else if (starttimer <=0 && starttimer >-1){
					gameovertext.text = string.Empty;
					mcqn.collider.enabled = true;
					star2.SetActive (false);
						 starttimer = -2;
					}
					// timer starts at 10000 and only counts down; ksana (-0.1), kerd (-0.5) and
					// the lap trigger (-4.5) push it negative to pick a branch below.
					if (timer >= 0){
					timer -= Time.deltaTime;
					}
					else if (timer <0 && timer > -4){
					deyt = 0;
					
						timer -= Time.deltaTime;
						
						// synol falls back to 25 if no level has set it.
						if (PlayerPrefs.GetInt("epiase") >= PlayerPrefs.GetInt("synol",25)) {
						gameovertext.text= "Congratulations you completed\nthis level!!!";
						
						PlayerPrefs.SetInt("level",PlayerPrefs.GetInt("level",1) +1);
						mcqn.SetActive(false);
						count.SetActive(false);
			star.SetActive (true);
			star2.SetActive (false);
						mi.milaa();
						sp.level();
						arxii = false;
						transform.position = arxi;
					transform.rotation = arxiq;
					mcqn.transform.position = antarxi;
					mcqn.transform.rotation = antarxiq;
					
					rigidbody.velocity = Vector3.zero;
						
						
										aa2 = System.DateTime.Now;
										
									PlayerPrefs.SetInt("posa",0);
									
									PlayerPrefs.SetInt("posa1",0);
									PlayerPrefs.SetInt("epiase",0);
									PlayerPrefs.SetInt("epiase1",0);
									
										timer = 10000;
						starttimer = 6.2f;
			play();
			// These later assignments are the ones that take effect: starttimer 7 ticks below 6.5,
			// snaps to 5 and replays aaaa while arxii is false.
			timer = 10000;
					starttimer = 7f;
						}
					else {
						gameovertext.text = "Oh No... That was a rock...\nGet Ready to start again!";
					}
					}
					else if (timer <= -4 && timer > -4.5){
					deyt = 0;
					transform.position = arxi;
					transform.rotation = arxiq;
					mcqn.transform.position = antarxi;
					mcqn.transform.rotation = antarxiq;
					
					rigidbody.velocity = Vector3.zero;
						
										aa2 = System.DateTime.Now;
										
									PlayerPrefs.SetInt("posa",0);
									
									PlayerPrefs.SetInt("posa1",0);
									PlayerPrefs.SetInt("epiase",0);
									PlayerPrefs.SetInt("epiase1",0);
										timer = 10000;
						starttimer = 6.2f;
			play();
					}
					
					else if (timer <= -4.5 && timer >-5){
						deyt = 0;
						pista1 +=1;
						transform.position = arxi;
						transform.rotation = arxiq;
						mcqn.transform.position = antarxi;
						mcqn.transform.rotation = antarxiq;
						rigidbody.velocity = Vector3.zero;
						if (PlayerPrefs.GetInt("epiase") < PlayerPrefs.GetInt("synol",25)){
					
					gameovertext.text = "Oops you left "+ 
					(PlayerPrefs.GetInt("synol",25) - PlayerPrefs.GetInt("epiase")).ToString() + 
					" coins...\nStarting again get ready!!!";
				
					
			
			
			timer = 10000;
			starttimer = 7;
					
					}
					else {
					gameovertext.text= "Congratulations you completed\nthis level!!!";
					
					PlayerPrefs.SetInt("level",PlayerPrefs.GetInt("level",1) +1);
					
					
					mcqn.SetActive(false);
						count.SetActive(false);
			star.SetActive (true);
			star2.SetActive (false);
						mi.milaa();
						sp.level();
						arxii = false;
						
						timer = 10000;
					starttimer = 7;
					}
										
									// These resets run after either outcome of the lap check.
									PlayerPrefs.SetInt("posa",0);
									
									PlayerPrefs.SetInt("posa1",0);
									PlayerPrefs.SetInt("epiase",0);
									PlayerPrefs.SetInt("epiase1",0);
			
								aa2 = System.DateTime.Now;
								play();
					}
					
					
					// While timer is positive, speed is kept in a band. Under 1200 a large push
					// goes along local left, over 1500 a smaller push goes back, and between the
					// two no force is applied.
					speed = rigidbody.velocity.magnitude;
					if (speed <1200 && timer >0){
						rigidbody.AddRelativeForce(Vector3.left * 10000000);
					}
					else if (speed > 1500 && timer >0){
					rigidbody.AddRelativeForce(Vector3.right * 5000000);
				}
					
					// Touch also calls play(); mouse release does not. starttimer 4 makes the
					// armed countdown show 3, 2, 1.
					if (arxii == false){
								if (Input.touchCount >=1){
										mcqn.SetActive(true);
										
										count.SetActive(true);
										star.SetActive (false);
										star2.SetActive (true);
									aa2 = System.DateTime.Now;
									deyt = 0;
						arxii = true;
						pista1 +=1;
						transform.position = arxi;
						transform.rotation = arxiq;
						
						rigidbody.velocity = Vector3.zero;
										
										aa2 = System.DateTime.Now;
										
										PlayerPrefs.SetInt("posa",0);
						
						PlayerPrefs.SetInt("posa1",0);
									PlayerPrefs.SetInt("epiase",0);
									PlayerPrefs.SetInt("epiase1",0);
										timer = 10000;
										audio.clip = aaaa;
			audio.Play();
						starttimer = 4f;
					play();
					}
					if (Input.GetMouseButtonUp(0)) {
						mcqn.SetActive(true);
										
										count.SetActive(true);
										star.SetActive (false);
										star2.SetActive (true);
									aa2 = System.DateTime.Now;
									deyt = 0;
						pista1 +=1;
						transform.position = arxi;
						transform.rotation = arxiq;
						rigidbody.velocity = Vector3.zero;
						arxii = true;
										
										aa2 = System.DateTime.Now;
										
										PlayerPrefs.SetInt("posa",0);
						
						PlayerPrefs.SetInt("posa1",0);
									PlayerPrefs.SetInt("epiase",0);
									PlayerPrefs.SetInt("epiase1",0);
										timer = 10000;
										audio.clip = aaaa;
			audio.Play();
						starttimer = 4f;
					}
				}
			}
		}
	
	
	
	void OnTriggerEnter(Collider collision){
		if (collision.gameObject.name == "middle1"){
							}
							else if (collision.gameObject.name == "middle2"){
								// Only a middle2 pass more than 30 s after the last counted one
								// counts; earlier passes leave lapstart unchanged. deyt is always
								// 0 before this increment, so each counted pass ends the round via
								// the -4.5 branch.
								if((System.DateTime.Now - lapstart).TotalSeconds > 30) {
									deyt +=1;
								
										lapstart = System.DateTime.Now;
									
										if (deyt == 1 ){
											aa2 = System.DateTime.Now;
											timer = -4.5f;
											audio.Stop();
											star2.SetActive(true);
											deyt = 0;
										}
										}
							}
	}
}
