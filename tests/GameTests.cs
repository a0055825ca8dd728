using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the engine's state is static, so the tests run one after another.
public class GameTests
{
	public GameTests()
	{
		PlayerPrefs.file = Path.GetTempFileName();
	}

	// starts the host at the menu, as `dotnet run` does, and gives it the commands; returns what it printed
	static string Play(params string[] commands)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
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
		return ((TextMesh)GameObject.Find(name).GetComponent(typeof(TextMesh))).text;
	}

	[Fact]
	public void FirstPlayShowsHelpThenLoadingThenGame_NextPlayGoesStraightToGame()
	{
		Play("press play");
		Assert.Equal("HELP", Application.loadedLevelName);
		Program.Command("press help_play");
		Assert.Equal("loading", Application.loadedLevelName);
		Program.Command("wait 0.1");
		Assert.Equal("game", Application.loadedLevelName);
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
		Play("wait 0.1");
		Assert.Equal("Best :7", Text("best"));
	}
}
