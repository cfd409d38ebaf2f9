/*
 * Rebuilds the race world on each call: Engine.Clear empties it, Make creates each named object
 * under its parent at a local position with an optional collider of a given size, and Text adds a
 * TextMesh to such an object. The new objects and blank clips are then tied into the scripts'
 * public fields. Inactive originals wait under one inactive parent, and the apples flag picks
 * which of them mila is given.
 */
using UnityEngine;

// Builds the race scene in code, as the Unity scene held it: the objects the scripts look for by name, with their
// components and the scripts' public fields set. Clips and sprites are blank placeholders.
public static class Race {
	public static void Build (bool apples) {
		Engine.Clear();
		var cam = Make("camera", null, Vector3.zero, new Vector3(4, 6, 4));
		// Set before any script is added, so the pame handle at the end, which reads Camera.main,
		// gets this camera.
		Camera.main = cam.AddComponent<Camera>();
		var auto = Make("auto", null, Vector3.zero, new Vector3(4, 2, 1));
		auto.transform.rotation = Quaternion.Euler(-90, 0, 0);
		cam.AddComponent<camera>().car = auto;
		// Runs after the car's rotation is set, because TransformPoint maps this offset through
		// the car's rotated frame; LookAt then turns the camera to face the car.
		cam.transform.position = auto.transform.TransformPoint(2.072477f, -0.02666138f, 1.954361f);
		cam.transform.LookAt(auto.transform, Vector3.up);
		AudioClip right = new AudioClip { name = "right" }, wrong = new AudioClip { name = "wrong" };

		var car = auto.AddComponent<NewBehaviourScript>();
		auto.AddComponent<Rigidbody>().mass = 1000;
		auto.AddComponent<AudioSource>();
		car.aaaa = new AudioClip { name = "countdown" };
		car.aaaa1 = new AudioClip { name = "music" };
		car.mcqn = Make("Mcquee", auto.transform, Vector3.zero, new Vector3(4, 2, 1));
		var steer = car.mcqn.AddComponent<mcrightleft>();
		steer.belosar = Make("belosar", cam.transform, new Vector3(-3, -2, 10), Vector3.one);
		steer.belosde = Make("belosde", cam.transform, new Vector3(3, -2, 10), Vector3.one);
		// The two barriers sit at z = -3 and z = 3 and share the track's centre x of -21000 and
		// its 46000 length, one on each side.
		foreach (var z in new[] { -3, 3 })
			Make("baraplai", null, new Vector3(-21000, 0, z), new Vector3(46000, 2, 1)).AddComponent<baraplai>();

		car.gameover = Text("gameover", null);
		car.star2 = Make("star2", null, Vector3.zero);
		car.star = Text("star", null);
		car.sp = car.star.AddComponent<spritescript_c_>();
		car.sp.lev = Text("level", car.star.transform);
		car.count = Make("count", null, Vector3.zero);
		var counter = Text("coins", car.count.transform);
		Text("caught", car.count.transform).AddComponent<wrong>();
		Text("misses", car.count.transform).AddComponent<Besttime>();
		Text("total", car.count.transform).AddComponent<total>();
		Text("highscore", car.count.transform).AddComponent<highscore>();
		var hud = Make("sprite", car.count.transform, Vector3.zero);
		hud.AddComponent<SpriteRenderer>();
		hud.AddComponent<sprite>().sp = new[] { new Sprite { name = "few" }, new Sprite { name = "many" } };
		var sound = Make("sound", null, Vector3.zero);
		sound.AddComponent<AudioSource>();
		var sc = sound.AddComponent<sound_c_>();
		sc.right = right;
		sc.wrong = wrong;

		// The originals that mila lays, kept out of play as prefabs are.
		var prefabs = Make("prefabs", null, Vector3.zero);
		// Deactivated before anything is parented to it, so every original below is inactive in
		// the hierarchy while Instantiate can still copy it, as it does for car.to.
		prefabs.SetActive(false);
		var item = Make("touchapple", prefabs.transform, Vector3.zero, new Vector3(20, 2, 1));
		item.AddComponent<AudioSource>();
		var ta = item.AddComponent<touchapple>();
		ta.coin = Make("coin", item.transform, Vector3.zero);
		ta.rock = Make("rock", item.transform, Vector3.zero);
		ta.right = right;
		ta.wrong = wrong;
		ta.cam = cam;
		ta.posa = counter;
		ta.auto = car;
		var apple = Make("apple", prefabs.transform, Vector3.zero, new Vector3(20, 2, 1));
		var ta1 = apple.AddComponent<touchapple1>();
		ta1.sp = Make("sprite", apple.transform, Vector3.zero);
		ta1.sp.AddComponent<SpriteRenderer>();
		ta1.sp0 = new Sprite { name = "apple" };
		ta1.sp1 = new Sprite { name = "bird" };
		car.mi = Make("mila", null, Vector3.zero).AddComponent<mila>();
		// The apples flag, true only when the first command-line argument is "apples", swaps the
		// touchapple item for the apple with its two sprites.
		car.mi.app = apples ? apple : item;
		// A live copy of the touchapple item at z = 50, made whatever the flag says, so car.to
		// always refers to a touchapple.
		car.to = Object.Instantiate(item, new Vector3(0, 0, 50), Quaternion.identity).GetComponent<touchapple>();
		Make("Yas-Marina-GP-Track", null, new Vector3(-21000, -1.7f, 0), new Vector3(46000, 1, 20));

		// Rotating by -90 about y turns forward (0,0,1) into (-1,0,0), so the follower starts 30
		// units ahead on x and faces along -x.
		var follower = Make("follower", null, new Vector3(30, 0, 0), new Vector3(4, 2, 1));
		follower.transform.rotation = Quaternion.Euler(0, -90, 0);
		follower.AddComponent<Rigidbody>();
		follower.AddComponent<akolouth>().car = auto;
		follower.AddComponent<antipalos>();
		// Three markers along -x at -100, -21000 and -43000, about 21000 apart.
		Make("start-finish", null, new Vector3(-100, 0, 0), new Vector3(40, 10, 20));
		Make("middle1", null, new Vector3(-21000, 0, 0), new Vector3(40, 10, 20));
		Make("middle2", null, new Vector3(-43000, 0, 0), new Vector3(40, 10, 20));
		Make("billboard", null, new Vector3(-500, 10, 15), Vector3.zero).AddComponent<imageface>().cam = cam;
		var marker = Make("marker", null, new Vector3(-500, 10, -15), Vector3.zero);
		marker.AddComponent<Renderer>().material = new Material();
		marker.AddComponent<image>().cam = cam;

		// The eye-height slider on the camera's screen: 11.2 high at the frame's top, 3.48 in the handle's units.
		var frame = Make("eyes", cam.transform, Vector3.zero);
		// Set in world space after Make has parented the frame to the camera, overriding the zero
		// local position Make gave it.
		frame.transform.position = new Vector3(-60, 0, -20);
		frame.transform.rotation = Quaternion.identity;
		frame.transform.localScale = new Vector3(1, 11.2f / 3.48f, 1);
		Make("handle", frame.transform, Vector3.zero, Vector3.one).AddComponent<pame>().cam = Camera.main;
	}

	static GameObject Make (string name, Transform parent, Vector3 localPosition, Vector3 collider = default) {
		var o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.localPosition = localPosition;
		// A collider is added only when the size's x is above zero, so the default, or the
		// Vector3.zero the billboard and marker pass, gives none.
		if (collider.x > 0) o.AddComponent<Collider>().size = collider;
		return o;
	}

	static GameObject Text (string name, Transform parent) {
		var o = Make(name, parent, Vector3.zero);
		o.AddComponent<TextMesh>();
		return o;
	}
}
