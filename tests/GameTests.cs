/*
 * Drives the host through Program.Start and Program.Command, as a player typing commands would,
 * and checks the level name, label texts, saved values and printed output. The engine's state is
 * static, so each Play reloads the menu rather than building a new world, and values kept in
 * static fields such as retry.count carry over from one test to the next unless reset. Rounds are
 * timed in 0.02 s frames through "wait", so the waits in the tests count frames against the game's
 * timers.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the engine's state is static, so the tests run one after another.
public class GameTests
{
	public GameTests()
	{
		// xUnit makes a new instance for each test, so every test gets its own empty temp file.
		// PlayerPrefs reads the file again whenever the path changes, so saved scores do not leak
		// between tests.
		PlayerPrefs.file = Path.GetTempFileName();
	}

	// starts the host at the menu, as `dotnet run` does, and gives it the commands; returns what it printed
	static string Play(params string[] commands)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		// Output is captured only while the commands run, and the finally block puts the console
		// back even when a command throws.
		Console.SetOut(output);
		try
		{
			// Start loads the menu again, which clears Engine.objects, so a Play in the middle of
			// a test also begins from the menu.
			Program.Start();
			foreach (string command in commands)
			{
				Program.Command(command);
			}
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	static string Text(string name)
	{
		// This throws if no object has that name or the object has no TextMesh.
		return ((TextMesh)GameObject.Find(name).GetComponent(typeof(TextMesh))).text;
	}

	[Fact]
	public void FirstPlayShowsHelpThenLoadingThenGame_NextPlayGoesStraightToGame()
	{
		Play("press play");
		Assert.Equal("HELP", Application.loadedLevelName);
		Program.Command("press help_play");
		Assert.Equal("loading", Application.loadedLevelName);
		// "wait 0.1" runs 5 frames, which is enough for the loading level to move on to the game.
		Program.Command("wait 0.1");
		Assert.Equal("game", Application.loadedLevelName);
		// After the first run through help, "press play" goes straight to the game.
		Play("press play");
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void HelpOpensHelp_EscapeReturnsToMenu_EscapeInMenuQuits()
	{
		Play("press help");
		Assert.Equal("HELP", Application.loadedLevelName);
		Program.Command("escape");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.False(Application.quit);
		Program.Command("escape");
		Assert.True(Application.quit);
	}

	[Fact]
	public void RateAndVideoOpenTheStorePage_LabelShowsSavedBest()
	{
		string store = "OpenURL: https://play.google.com/store/apps/details?id=com.pelvodex.FingerBite";
		Assert.Contains(store, Play("press rate"));
		Assert.Contains(store, Play("press video"));
		PlayerPrefs.SetInt("high", 7);
		// A fresh menu and 5 frames give the label its Start and Update, in which it reads the
		// value just saved.
		Play("wait 0.1");
		Assert.Equal("Best :7", Text("best"));
	}

	// from the menu, a player who has seen the help, into a round: the light turns green after 1.5 s
	static string PlayRound(params string[] commands)
	{
		// Saving "new" as 1 makes "press play" skip the help and loading levels and go straight to
		// the game, as in the first test.
		PlayerPrefs.SetInt("new", 1);
		return Play(new[] { "press play" }.Concat(commands).ToArray());
	}

	[Fact]
	public void EscapeScoresAndNextRoundIsFaster_HoldingUntilTheSawLandsIsGameOverAndSavesBest()
	{
		// The light turns green at 1.5 s, so pressing at 1.6 s is in time; the finger is then held
		// 3.5 s before release.
		PlayRound("wait 1.6", "press circle", "wait 3.5", "release");
		Assert.Equal("Score :1", Text("points"));
		Program.Command("wait 2");
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Equal("Score :1", Text("points"));
		Program.Command("wait 1.6");
		Program.Command("press circle");
		Program.Command("wait 3.5");
		// The second round's speed is checked after the hold, before its outcome is known.
		Assert.True(DropAndLoadGame.speed < 1.3f);
		Program.Command("wait 2");
		Assert.Equal("GAME OVER!", Text("game_over"));
		Assert.Equal(1, PlayerPrefs.GetInt("high"));
	}

	[Fact]
	public void TouchOnRedIsDisqualified()
	{
		PlayRound("press circle", "wait 0.1");
		Assert.Equal("DISQUALIFIED", Text("game_over"));
		Assert.Equal("TO EARLY TOUCHED", Text("Dis"));
	}

	[Fact]
	public void NoTouchIsTooLate()
	{
		PlayRound("wait 3");
		Assert.Equal("TOO LATE", Text("game_over"));
	}

	[Fact]
	public void ReleaseDuringCountdownIsTooEarlyRemoved()
	{
		PlayRound("wait 1.6", "press circle", "wait 1", "release", "wait 0.1");
		Assert.Equal("DISQUALIFIED", Text("game_over"));
		Assert.Equal("TOO EARLY REMOVED", Text("Dis"));
	}

	[Fact]
	public void PanelSharesRetriesAndReturnsToMenu()
	{
		// count is static and survives earlier tests, so it is reset here; the second retry then
		// leads to game_ad.
		retry.count = 0;
		string shared = PlayRound("press circle", "press facebook");
		Assert.Contains("OpenURL: https://www.facebook.com/dialog/feed?", shared);
		Assert.Contains("scored%200%20in%20Finger%20Bite", shared);
		Program.Command("press retry");
		Assert.Equal("game", Application.loadedLevelName);
		// With no touch for 3 s the round ends as too late, and the game_ad panel later shows that
		// result.
		Program.Command("wait 3");
		Program.Command("press retry");
		Program.Command("wait 0.1");
		Assert.Equal("game_ad", Application.loadedLevelName);
		Assert.Equal("TOO LATE", Text("game_over"));
		Program.Command("press menu");
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
