/*
 * Plays the race through the Play helpers and checks what the game's scripts leave behind: the
 * texts on screen, the saved settings, the printed sounds and activity calls, and the objects in
 * the scene. Each test starts from wiped settings, and some build a second time to see what a new
 * start keeps. In these tests, holding Left leads the car to coins and holding Right to a rock.
 * Most checks step until a text or setting appears within a frame limit, so they pass as soon as
 * it shows and fail only when the limit runs out.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;
using static Play;

public class RaceTests {
	[Fact]
	public void A_tap_or_a_click_counts_down_and_the_car_drives_between_1200_and_1500 () {
		Start();
		Tap();
		var seen = new List<string>();
		// The condition always returns false, so all 400 frames run and every gameover text shown
		// is recorded.
		Frames(400, () => { seen.Add(Text("gameover")); return false; });
		// As written, the frame that steps past 1 shows "0...".
		Assert.Equal(new[] { "3...", "2...", "1...", "Go! Go! Go!", "" }, seen.Distinct().Where(t => t != "0..."));
		Assert.InRange(Find("auto").GetComponent<Rigidbody>().velocity.magnitude, 1200, 1500);

		Start();
		// A mouse release alone is expected to start the countdown, just as a tap does.
		Input.mouseButtonUp = true;
		Frames(2);
		Assert.Equal("3...", Text("gameover"));
	}

	[Fact]
	public void A_coin_passed_counts_sounds_and_shows_again () {
		Start();
		Go();
		Hold(KeyCode.LeftArrow);
		Assert.True(Frames(300, () => Text("coins") == "1"));
		Assert.Contains("sound right 0.9", output.ToString());
		// The coin at x = -1770 is expected to be hidden right after the count and shown again
		// three frames later.
		var coin = Engine.objects.First(o => o.name == "coin" && o.transform.position.x == -1770);
		Assert.False(coin.activeSelf);
		Frames(3);
		Assert.True(coin.activeSelf);
	}

	[Fact]
	public void Reaching_the_goal_wins_the_level_and_lays_the_next () {
		Start();
		Go();
		Hold(KeyCode.LeftArrow);
		Assert.True(Frames(2000, () => Text("gameover").StartsWith("Congratulations")));
		Assert.Equal("Congratulations you completed\nthis level!!!", Text("gameover"));
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Equal(25, PlayerPrefs.GetInt("synol"));
		Assert.Equal("Level 2", Text("level"));
		// The 160 items laid for level 1 are still there when 200 more are laid for level 2, while
		// the rebuild below lays only the 200.
		Assert.Equal(1 + 160 + 200, Engine.objects.Count(o => o.name == "touchapple(Clone)"));
		Assert.True(Find("star").activeSelf);
		Assert.Contains("activity cache", output.ToString());
		// The next start keeps the level won.
		Build();
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
		Assert.Equal(1 + 200, Engine.objects.Count(o => o.name == "touchapple(Clone)"));
	}

	[Fact]
	public void A_rock_stops_the_run_and_restarts_the_countdown_after_4_seconds () {
		Start();
		Go();
		Hold(KeyCode.RightArrow);
		Assert.True(Frames(300, () => Text("gameover") == "Oh No... That was a rock...\nGet Ready to start again!"));
		Assert.Contains("sound wrong 0.35", output.ToString());
		// The restart is checked inside a window: not within the first 230 frames, but within the
		// next 30, which is about 4 seconds at 60 frames a second.
		Assert.False(Frames(230, () => Text("gameover") == "4..."));
		Assert.True(Frames(30, () => Text("gameover") == "4..."));
		Assert.Equal(Vector3.zero, Find("auto").transform.position);
	}

	[Fact]
	public void A_lap_with_coins_left_starts_again () {
		Start();
		// Waits 30.5 seconds of real time before the run, so this test takes at least that long.
		Thread.Sleep(30500);
		Go();
		Assert.True(Frames(3000, () => Text("gameover").StartsWith("Oops")));
		Assert.Equal("Oops you left 20 coins...\nStarting again get ready!!!", Text("gameover"));
	}

	[Fact]
	public void Each_level_has_its_briefing_and_goal () {
		Start();
		var briefing = Find("star").GetComponent<spritescript_c_>();
		// Each tuple gives a level, the goal saved for it and words that its briefing must
		// contain.
		foreach (var (level, goal, words) in new[] { (1, 20, "collect \n20 coins"), (2, 25, "catch 25"), (3, 35, "catch 35 coins"), (4, 50, "catch 50 coins"), (5, 50, "completed the game") }) {
			PlayerPrefs.SetInt("level", level);
			briefing.level();
			Assert.Equal("Level " + level, Text("level"));
			Assert.Contains(words, Text("star"));
			Assert.Equal(goal, PlayerPrefs.GetInt("synol"));
		}
	}

	[Fact]
	public void The_layout_lays_160_items_at_level_1_and_300_from_level_4_every_4th_a_coin () {
		// A device's own number format does not change how the layout reads.
		var culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("fa-IR");
		try { Start(); } finally { CultureInfo.CurrentCulture = culture; }
		Frames(1);
		Assert.Equal(1 + 160, Engine.objects.Count(o => o.name == "touchapple(Clone)"));
		// One coin in four: 160 / 4 = 40 here and 300 / 4 = 75 at level 4.
		Assert.Equal(40, PlayerPrefs.GetInt("posa"));
		PlayerPrefs.SetInt("level", 4);
		Find("mila").GetComponent<mila>().milaa();
		Frames(1);
		Assert.Equal(1 + 160 + 300, Engine.objects.Count(o => o.name == "touchapple(Clone)"));
		Assert.Equal(75, PlayerPrefs.GetInt("posa"));
	}

	[Fact]
	public void Keys_and_the_arrows_on_screen_steer_within_the_barriers () {
		Start();
		Go();
		var mcqueen = Find("Mcquee").transform;
		Hold(KeyCode.LeftArrow);
		Frames(15);
		Assert.InRange(mcqueen.localPosition.y, 2, 2.4f);
		Hold(KeyCode.RightArrow);
		Frames(25);
		Assert.InRange(mcqueen.localPosition.y, -2.4f, -2);
		Input.keys.Clear();
		// A touch held on the on-screen arrow's screen point is expected to steer the car back
		// toward the middle.
		Touch(TouchPhase.Stationary, Camera.main.WorldToScreenPoint(Find("belosar").transform.position));
		Frames(5);
		Assert.InRange(mcqueen.localPosition.y, -1, 0);
		Touch(TouchPhase.Began, Camera.main.WorldToScreenPoint(Find("belosde").transform.position));
		Frames(5);
		Assert.InRange(mcqueen.localPosition.y, -2.4f, -1);
	}

	[Fact]
	public void The_heads_up_texts_show_the_counts_and_the_high_score_stays () {
		Start();
		Go();
		Hold(KeyCode.LeftArrow);
		Assert.True(Frames(600, () => Text("coins") == "3"));
		Frames(1);
		Assert.Equal("3", Text("caught"));
		Assert.Equal("0", Text("misses"));
		Assert.Equal("Total Coins    3", Text("total"));
		Assert.Equal("High Score     3", Text("highscore"));
		Assert.Equal("few", Find("sprite").GetComponent<SpriteRenderer>().sprite.name);
		// The high score is expected to outlive a rebuild and a new tap.
		Build();
		Tap();
		Assert.Equal("High Score     3", Text("highscore"));
	}

	[Fact]
	public void The_sound_plays_right_loud_and_wrong_soft () {
		Start();
		PlayerPrefs.SetInt("epiase", 1);
		Frames(1);
		// EndsWith makes sure the sound is the last thing printed in that frame.
		Assert.EndsWith("sound right 0.9\n", output.ToString());
		PlayerPrefs.SetInt("epiase1", 1);
		Frames(1);
		Assert.EndsWith("sound wrong 0.35\n", output.ToString());
	}
}
