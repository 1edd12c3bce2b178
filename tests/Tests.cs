/*
 * Runs the game's scripts through Program's Scene and Step, then checks what they print and the
 * engine state they leave behind. Run seeds PlayerPrefs.txt, points the console at a fresh shared
 * StringWriter and builds a screen. Step feeds further frames and returns all output since that
 * Run. Static state such as GameObject.all, AudioListener.volume and Time.timeScale carries over
 * between tests, so parallel running is turned off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
	static StringWriter output;

	// Builds a screen with these saved values, steps through the lines and returns what was printed.
	static string Run(int level, string prefs, params string[] lines)
	{
		File.WriteAllText("PlayerPrefs.txt", prefs);
		Console.SetOut(output = new StringWriter());
		Program.Scene(level);
		return Step(lines);
	}

	// Steps on, returning all that was printed since Run.
	static string Step(params string[] lines)
	{
		foreach (var line in lines) Program.Step(line);
		return output.ToString();
	}

	[Fact]
	public void MenuStartSetsSavedVolumeAndStartsServices()
	{
		// The saved Volume value gives the opposite listener volume: 1 gives 0, and 0 gives 1.
		Run(0, "Volume=1", "");
		Assert.Equal(0, AudioListener.volume);
		// This is set to 0 first, so the next check shows that starting the menu puts it back to
		// 1.
		Time.timeScale = 0;
		var started = Run(0, "Volume=0", "");
		Assert.Equal((1f, 1f, -1), (AudioListener.volume, Time.timeScale, Screen.sleepTimeout));
		foreach (var call in new[] { "AdMobAndroid.init", "AdMobAndroid.createBanner", "LogScreen Main Menu", "PlayGameServices.authenticate", "FacebookAndroid.init True" })
			Assert.Contains(call, started);
	}

	[Fact]
	public void PlayButtonShrinksWhilePressedAndLoadsTheGameOnRelease()
	{
		// (100, 100) maps to world (-1.75, -3.75), which is outside every button's box, so no
		// level loads.
		Assert.DoesNotContain("LoadLevel", Run(0, "", "100 100 Began", "100 100 Ended"));
		// (240, 400) is the screen centre, world (0, 0), which falls inside the play button's box.
		Run(0, "", "240 400 Began");
		var play = GameObject.Find("play").transform;
		Assert.Equal(.7f, play.localScale.x);
		// The three calls must appear in this order, on consecutive lines.
		Assert.Contains("unlockAchievement YOUR_ACHIEVEMENT_ID True\nAdMobAndroid.hideBanner True\nApplication.LoadLevel 1\n", Step("240 400 Ended"));
		Assert.Equal(.8f, play.localScale.x);
	}

	[Fact]
	public void HighScoreLabelShowsSavedScore()
	{
		// With the stub's 480 by 800 screen, the expected x is built from the same float
		// expression, so its printed digits match.
		Assert.Contains($"GUI.Label HIGH SCORE: 42 ({480 - 480 / 1.01f}, 640, 480, 80) size 50", Run(0, "HighScore=42", ""));
		Assert.Contains("HIGH SCORE: 0 ", Run(0, "", ""));
	}

	[Fact]
	public void RateButtonOpensStoreOnceAndHidesOnNextStart()
	{
		// (240, 240) maps to world (0, -2), which is the rate button.
		var rated = Run(0, "", "240 240 Began", "240 240 Ended");
		Assert.Contains("Application.OpenURL https://play.google.com/", rated);
		Assert.Contains("unlockAchievement ACHIEVEMENT_ID_PLACEHOLDER True", rated);
		var prefs = File.ReadAllText("PlayerPrefs.txt");
		// Run seeded an empty file, so rating leaves Player=1 as the only saved key.
		Assert.Equal("Player=1", prefs.Trim());
		// A new menu built with those saved prefs leaves the rate button inert: no store link, and
		// its renderer is disabled.
		Assert.DoesNotContain("OpenURL", Run(0, prefs, "240 240 Ended"));
		Assert.False(GameObject.Find("rate").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void MuteButtonTogglesOnEachNewTouch()
	{
		// (400, 720) maps to world (2, 4), which is the volume button.
		Run(0, "", "400 720 Began");
		var button = GameObject.Find("volume").GetComponent<SpriteRenderer>();
		Assert.Equal((0f, "mute"), (AudioListener.volume, button.sprite.name));
		// Across the Stationary frame and the new Began frame, the button toggles exactly once,
		// back to full volume.
		Step("400 720 Stationary", "400 720 Began");
		Assert.Equal((1f, "volumeEnabled"), (AudioListener.volume, button.sprite.name));
	}

	[Fact]
	public void GameScreenLogsItsScreenWhenAnalyticsIsThere()
	{
		Assert.Contains("GoogleAnalytics.LogScreen Main Game Screen", Run(1, "", ""));
		// No frame has run on this fresh screen yet, so clearing the static instance before Start
		// shows that logging needs it.
		Run(1, "");
		GoogleAnalytics.instance = null;
		Assert.DoesNotContain("LogScreen", Step(""));
	}

	[Fact]
	public void SpawnerMakesPrefabClonesOneToTwoSecondsApart()
	{
		Run(1, "");
		var frames = new List<int>();
		for (var frame = 0; frame < 30; frame++)
			if (Regex.Matches(Step(""), @"Instantiate (car|truck)\(Clone\) \(0, 4, 0\)").Count > frames.Count) frames.Add(frame);
		Assert.Equal(0, frames[0]);
		// Frames are 0.1 s apart, so 30 frames fit two or three clones, and gaps of 9 to 21 frames
		// bound each delay near one to two seconds.
		Assert.InRange(frames.Count, 2, 3);
		for (var i = 1; i < frames.Count; i++) Assert.InRange(frames[i] - frames[i - 1], 9, 21);
	}

	[Theory]
	[InlineData("reg", "240 400")]
	[InlineData("menu", "240 240")]
	public void RestartAndScreenSelectLoadTheGameOnOneFinger(string button, string touch)
	{
		Run(1, "");
		// The last check shows that a successful press sets this back to 1.
		Time.timeScale = 0;
		// Two touches at once load nothing, even when one of them is on the button.
		Assert.DoesNotContain("LoadLevel", Step($"{touch} Began 100 100 Began"));
		// A touch on a button whose renderer is disabled is ignored as well.
		GameObject.Find(button).GetComponent<Renderer>().enabled = false;
		Assert.DoesNotContain("LoadLevel", Step($"{touch} Began"));
		GameObject.Find(button).GetComponent<Renderer>().enabled = true;
		Assert.EndsWith("AdMobAndroid.hideBanner True\nApplication.LoadLevel 1\n", Step($"{touch} Began"));
		Assert.Equal(1, Time.timeScale);
	}
}
