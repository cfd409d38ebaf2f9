/*
 * Checks the scene's moving parts frame by frame: the chase camera, billboards, distance markers,
 * the opponent's push and lap count, the eye-height slider, and the apples and birds. Positions
 * are set directly on transforms and input is fed through the Play helpers, then a frame or two is
 * stepped before the result is read. Facing measures how squarely one transform points at another.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class SceneTests {
	/// <summary>
	/// Cosine of the angle between from's forward axis and the line to to: 1 when it points right
	/// at it, 0 side-on, and -1 away.
	/// </summary>
	static float Facing (Transform from, Transform to) {
		Vector3 forward = from.rotation * Vector3.forward, towards = to.position - from.position;
		return (forward.x * towards.x + forward.y * towards.y + forward.z * towards.z) / towards.magnitude;
	}

	[Fact]
	public void The_camera_chases_the_car_billboards_face_it_and_markers_turn_red_beyond_1000 () {
		Start();
		Frames(30);
		Transform cam = Camera.main.transform, car = Find("auto").transform;
		Assert.True(cam.position.x > car.position.x + 1 && cam.position.y > car.position.y + 1);
		Assert.InRange(Facing(cam, car), 0.999f, 1.001f);
		Assert.InRange(Facing(Find("billboard").transform, cam), 0.999f, 1.001f);
		var marker = Find("marker").GetComponent<Renderer>().material;
		Assert.Equal(Color.green, marker.color);
		Frames(60);
		Assert.Equal(Color.red, marker.color);
	}

	[Fact]
	public void The_follower_is_pushed_forward_within_300_and_back_beyond () {
		Start();
		var follower = Find("follower").GetComponent<Rigidbody>();
		Frames(1);
		Assert.True(follower.velocity.x < 0);
		var before = follower.velocity.x;
		// Moving the follower to x = 1000 is expected to raise its x velocity on the next frame.
		follower.transform.position = new Vector3(1000, 0, 0);
		Frames(1);
		Assert.True(follower.velocity.x > before);
	}

	[Fact]
	public void The_opponents_lap_counts_only_in_order () {
		Start();
		var follower = Find("follower").transform;
		void Pass (string marker) {
			follower.position = Find(marker).transform.position;
			Frames(1);
			follower.position = new Vector3(0, 0, 100);
			Frames(1);
		}
		// Each pass steps onto a marker and then away, so the marker sees an enter and an exit.
		// This out-of-order run must count no lap, while middle2 followed by start-finish counts
		// one.
		foreach (var marker in new[] { "start-finish", "middle2", "start-finish", "middle1" }) Pass(marker);
		Assert.Equal(0, PlayerPrefs.GetInt("antipalos"));
		Pass("middle2");
		Pass("start-finish");
		Assert.Equal(1, PlayerPrefs.GetInt("antipalos"));
	}

	[Fact]
	public void The_eye_height_slider_drags_between_its_ends_and_is_put_back () {
		Start();
		Tap();
		Frames(60);
		var handle = Find("handle").transform;
		var at = Camera.main.WorldToScreenPoint(handle.position);
		Touch(TouchPhase.Began, at);
		Frames(1);
		Assert.Equal(3, handle.localScale.x);
		Touch(TouchPhase.Moved, new Vector3(at.x, 10000, 0));
		Frames(1);
		// Dragging far past either end clamps the value: 100 at the top and 0.2 / 11.2 * 100,
		// about 1.79, at the bottom.
		Assert.Equal(100, PlayerPrefs.GetFloat("eyes"), 2);
		Touch(TouchPhase.Moved, new Vector3(at.x, -10000, 0));
		Frames(1);
		Assert.Equal(0.2f / 11.2f * 100, PlayerPrefs.GetFloat("eyes"), 2);
		Touch(TouchPhase.Ended, at);
		Frames(1);
		Assert.Equal(1, handle.localScale.x);
		Build();
		// After a rebuild the handle is expected back at the bottom end, where it was dropped.
		Assert.Equal(0.2f, Find("handle").transform.position.y, 2);
	}

	[Fact]
	public void Apples_and_birds_land_by_turns_count_when_passed_and_are_removed () {
		Start(apples: true);
		Frames(2);
		string Shows (float x) => Engine.objects.First(o => o.name == "sprite" && o.transform.position.x == x).GetComponent<SpriteRenderer>().sprite.name;
		Assert.Equal(new[] { "apple", "bird", "apple" }, new[] { Shows(-1500), Shows(-1635), Shows(-1770) });
		Assert.Equal(99, Engine.objects.Count(o => o.name == "apple(Clone)"));
		var onApple = Object.Instantiate(Find("apple"), new Vector3(-1770, 0, -2), Quaternion.identity);
		var offTrack = Object.Instantiate(Find("apple"), new Vector3(0, 0, 100), Quaternion.identity);
		Frames(1);
		Assert.False(onApple);
		// The off-track apple must survive the first 55 frames and be removed within the next 10,
		// while the one placed at x = -1770 is gone after a single frame.
		Assert.False(Frames(55, () => !offTrack));
		Assert.True(Frames(10, () => !offTrack));

		Go();
		Hold(KeyCode.RightArrow);
		Assert.True(Frames(300, () => PlayerPrefs.GetInt("epiase") == 1));
		Assert.Equal(0, PlayerPrefs.GetInt("epiase1"));
		Assert.True(Frames(30, () => PlayerPrefs.GetInt("epiase1") == 1));
	}
}
