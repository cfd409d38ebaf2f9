using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

// The host: builds the scene, runs 60 frames a second from the keys and prints each text on screen that changed.
// Left/Right arrows steer, Space taps the screen's centre, Escape keeps the settings and quits.
Race.Build(args.Length > 0 && args[0] == "apples");
var shown = new Dictionary<TextMesh, string>();
var centre = new Vector2(400, 300);
var clock = Stopwatch.StartNew();
int left = 0, right = 0;
for (long frame = 1; ; frame++) {
	var tapped = Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began;
	Input.touches.Clear();
	if (tapped) Input.touches.Add(new Touch { phase = TouchPhase.Ended, position = centre });
	while (Console.KeyAvailable)
		switch (Console.ReadKey(true).Key) {
			case ConsoleKey.Escape: PlayerPrefs.Save(); return;
			case ConsoleKey.LeftArrow: left = 6; break;
			case ConsoleKey.RightArrow: right = 6; break;
			case ConsoleKey.Spacebar: if (!tapped) Input.touches.Add(new Touch { phase = TouchPhase.Began, position = centre }); break;
		}
	// A terminal sends a held key again and again: each keeps it held for a tenth of a second.
	Input.keys.Clear();
	if (left-- > 0) Input.keys.Add(KeyCode.LeftArrow);
	if (right-- > 0) Input.keys.Add(KeyCode.RightArrow);
	Engine.Step(1 / 60f);
	foreach (var o in Engine.objects) {
		var text = o.GetComponent<TextMesh>();
		if (text != null && o.activeInHierarchy && shown.GetValueOrDefault(text) != text.text)
			Console.WriteLine(o.name + ": " + (shown[text] = text.text));
	}
	Thread.Sleep((int)Math.Max(0, frame * 1000 / 60 - clock.ElapsedMilliseconds));
}
