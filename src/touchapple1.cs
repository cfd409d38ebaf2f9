/*
 * Moves the object down at 50 units per second until it lands on the track, and destroys it once
 * it drops below y = -50. Each landing bumps a shared PlayerPrefs counter, and its parity picks
 * which sprite the renderer taken from sp shows. Leaving Mcquee then destroys the object and
 * scores by that sprite's name.
 */
using UnityEngine;

public class touchapple1 : MonoBehaviour {
    public GameObject sp;
    /// <summary>
    /// Once set it stays true, so a landed object stops falling and can only be removed by a
    /// trigger.
    /// </summary>
    private bool landed;
    public Sprite sp0;
    public Sprite sp1;
    private SpriteRenderer rend;

    // Use this for initialization
    void Start () {
        //将GameObject(游戏物体)的Sprite Renderer(显示组建)赋值给rend
        rend = sp.transform.GetComponent<SpriteRenderer>();
		
	}
	
	// Update is called once per frame
	void Update () {
		//如果物体碰撞到Yas-Marina-GP-Track则停止下落
		if(!landed)
			//游戏物体下落效果
		transform.position = new Vector3(transform.position.x,transform.position.y-50*Time.deltaTime,transform.position.z);
		
		//当物体下落到指定位置 -50 则 销毁该物体
		if(transform.position.y<-50)
			Destroy(gameObject);
	}
	
	
	/// <summary>
	/// 进入触发器的时候调用它一次。
	///当游戏物体碰撞到指定物体的On Trigger Enter时调用一次
	/// </summary>
	void OnTriggerEnter(Collider collision){

		if(collision.gameObject.name=="Yas-Marina-GP-Track")
       {
					PlayerPrefs.SetInt ("poio", PlayerPrefs.GetInt ("poio") + 1);
       // Example: poio going from 2 to 3 is odd, so posa1 grows and sp1 shows; the next landing
       // makes 4, so posa grows and sp0 shows.
       if (PlayerPrefs.GetInt ("poio") % 2 == 0) {
						PlayerPrefs.SetInt ("posa", PlayerPrefs.GetInt ("posa") + 1);
						landed = true;
                        rend.sprite = sp0;
       } else
       {
					PlayerPrefs.SetInt ("posa1", PlayerPrefs.GetInt ("posa1") + 1);
						landed = true;
                       
						rend.sprite = sp1;
       }
       // Once the two totals together pass 100, every later landing is counted and then destroyed.
       if (PlayerPrefs.GetInt ("posa") + PlayerPrefs.GetInt ("posa1") > 100) {
						Destroy (gameObject);
       }
    }else if(collision.gameObject.name=="apple(Clone)"){
				Destroy (gameObject);
		}
	}

	/// <summary>
	/// 当这个碰撞器已经停止接触时发送此消息。
	/// 当游戏物体碰撞到指定物体的On Trigger Exit时调用一次
	/// </summary>
	void OnTriggerExit(Collider collision){
		//游戏物体接触到("Mcquee")则判断当前游戏物体的Sprite Renderer(显示组建)指定图片的名称
		if(collision.gameObject.name=="Mcquee"){
			// A sprite named neither apple nor bird leaves the object alive with no score.
			if(rend.sprite.name=="apple"){
				Destroy (gameObject);
				PlayerPrefs.SetInt ("epiase", PlayerPrefs.GetInt ("epiase") + 1);
			}
		    else if(rend.sprite.name=="bird"){
				Destroy (gameObject);
				PlayerPrefs.SetInt ("epiase1", PlayerPrefs.GetInt ("epiase1") + 1);
			}
		}
	}
}
