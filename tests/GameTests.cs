/*
 * Drives the game one typed line at a time through Player.Play and checks the console output,
 * scene names, UI texts and PlayerPrefs. The constructor points Console at a fresh writer, clears
 * quit and loads the menu again. Round clicks a button and plays twelve seconds, enough for a
 * round to reach game over. Guess plays a round, types a guess made from the stored amount and
 * returns the stored score.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, as the engine's state is shared; each test starts in the menu.
public class GameTests
{
	System.IO.StringWriter output = new System.IO.StringWriter();

	public GameTests()
	{
		Console.SetOut(output);
		Engine.quit = false;
		Player.Start();
	}

	string Play(params string[] lines)
	{
		foreach (var line in lines) Player.Play(line);
		return output.ToString();
	}

	/// <summary>
	/// Splitting on the text gives one more piece than its matches in all output since the test
	/// began: two "ad: show" lines give three pieces, so 2.
	/// </summary>
	int Count(string text) => output.ToString().Split(text).Length - 1;

	string Text(string name) => GameObject.Find(name)?.GetComponent<UnityEngine.UI.Text>().text;

	// Clicks play or again, waits for the game over and counts the ads shown.
	int Round(string button)
	{
		// The button line plus eleven blank lines make twelve seconds; with "" as the button, that
		// line types nothing.
		Play(Enumerable.Repeat("", 11).Prepend(button).ToArray());
		return Count("ad: show");
	}

	int Guess(Func<int, string> pick)
	{
		// The menu has only a play button, so later rounds use again from the game over screen.
		Round(Engine.scene == "menu" ? "play" : "again");
		Play(pick(PlayerPrefs.GetInt("amount")), "submit");
		return PlayerPrefs.GetInt("score");
	}

	[Fact]
	public void RoundCountsFallenBoxes()
	{
		// A fixed seed makes the spawn pattern repeatable.
		UnityEngine.Random.rng = new System.Random(1);
		Play("play");
		var boxes = new HashSet<GameObject>();
		// The timer shows 10 before the first second and 0 before the eleventh.
		for (int i = 10; i >= 0; i--)
		{
			Assert.Equal(i + "", Text("timer"));
			Play("");
			boxes.UnionWith(Engine.all.Where(o => o.name == "box"));
		}
		Assert.Equal(1, Count("take screenshot"));
		Assert.InRange(PlayerPrefs.GetInt("amount"), 1, boxes.Count);
		Assert.Equal("gameover", Engine.scene);
	}

	[Fact]
	public void RightGuessRaisesScoreAndOthersResetIt()
	{
		// An answer one too high gives 0, the exact amount gives 1, and text that is not a number
		// gives 0 again.
		Assert.Equal(0, Guess(n => n + 1 + ""));
		Assert.Equal(1, Guess(n => n + ""));
		Assert.StartsWith("You guessed: \n" + PlayerPrefs.GetInt("amount"), Text("youg"));
		Assert.Equal("Score : 1", Text("score"));
		Assert.Equal(0, Guess(n => "many"));
	}

	[Fact]
	public void AgainAndHomeChangeScene()
	{
		Round("play");
		Play("again");
		Assert.Equal("10", Text("timer"));
		Round("");
		Play("home");
		Assert.Equal("menu", Engine.scene);
	}

	[Fact]
	public void SoundMutesAndUnmutesMusic()
	{
		var music = GameObject.Find("music").GetComponent<AudioSource>();
		Assert.EndsWith("sound off\n", Play("sound"));
		Assert.True(music.mute);
		Assert.EndsWith("sound on\n", Play("sound"));
		Assert.False(music.mute);
	}

	[Fact]
	public void LeaderboardShowsReportedScore()
	{
		Assert.Matches("leaderboard .*: .*\\b" + Guess(n => n + "") + "\\b", Play("home", "leaderboard"));
	}

	[Fact]
	public void LinksOpen()
	{
		Assert.Matches("market:(.*\n)+.*https://play(.*\n)+.*URL: a.test", Play("rate", "more", "open a.test"));
	}

	[Fact]
	public void BackQuits()
	{
		Play("back");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ThirdGameOverAloneShowsAd()
	{
		Constants.adsCounter = 0;
		// Each entry is the running count of shown ads, so 0, 0, 1, 1 means only the third round
		// showed one, while each of the four rounds cached one.
		Assert.Equal(new[] { 0, 0, 1, 1 }, new[] { Round("play"), Round("again"), Round("again"), Round("again") });
		Assert.Equal(4, Count("ad: cache"));
	}

	[Fact]
	public void MusicStaysOnceAndKillsLastsTwoSeconds()
	{
		Play("");
		var music = Music.obj;
		// Loading the menu again builds a second music object; Single then shows that only the
		// first one is left.
		Player.Start();
		Play("play", "");
		Assert.Same(music, Engine.all.Single(o => o.name == "music"));
		Assert.NotNull(GameObject.Find("kills"));
		Play("");
		Assert.Null(GameObject.Find("kills"));
	}
}
