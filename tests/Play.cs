/*
 * Helpers for the tests to drive the engine as the host does. Start forgets the saved settings
 * before building, while Build keeps them. Both send the console to a fresh writer and step one
 * frame so the scene's scripts have started. Touch, Tap and Hold set the input that the following
 * Step reads, and Frames steps until its condition holds or the count runs out.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Plays the start's own scene frame by frame; the tests share one engine, so they run one at a time.
static class Play {
	public static StringWriter output;

	public static void Start (bool apples = false) {
		PlayerPrefs.DeleteAll();
		Build(apples);
	}

	public static void Build (bool apples = false) {
		Console.SetOut(output = new StringWriter());
		Race.Build(apples);
		Engine.Step(1 / 60f);
	}

	public static GameObject Find (string name) => Engine.objects.First(o => o.name == name);
	public static string Text (string name) => Find(name).GetComponent<TextMesh>().text;

	public static bool Frames (int n, Func<bool> until = null) {
		for (int i = 0; i < n; i++) {
			Engine.Step(1 / 60f);
			if (until != null && until()) return true;
		}
		return false;
	}

	public static void Touch (TouchPhase phase, Vector3 at) {
		Input.touches.Clear();
		Input.touches.Add(new Touch { phase = phase, position = new Vector2(at.x, at.y) });
	}

	public static void Tap () {
		Touch(TouchPhase.Began, new Vector3(400, 300, 0));
		Engine.Step(1 / 60f);
		Touch(TouchPhase.Ended, new Vector3(400, 300, 0));
		Engine.Step(1 / 60f);
		// Cleared so the frames after a tap see no touch at all.
		Input.touches.Clear();
	}

	// Taps and waits out the countdown.
	public static void Go () {
		Tap();
		if (!Frames(300, () => Text("gameover") == "")) throw new Exception("no start");
	}

	public static void Hold (KeyCode key) {
		Input.keys.Clear();
		Input.keys.Add(key);
	}
}
