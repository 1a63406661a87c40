// Stand-in for the Unity player and its scene files: builds the three scenes from the scripts and plays
// them from typed lines, each line one second of play (ten frames of 0.1 s).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	static void Main()
	{
		Start();
		for (var line = ""; line != null && !Engine.quit; line = Console.ReadLine()) Play(line);
	}

	public static void Start()
	{
		Engine.build = Build;
		Engine.Load("menu");
	}

	static T Find<T>() => Engine.all.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

	static void Build(string scene)
	{
		if (scene == "menu")
		{
			new GameObject("music", typeof(AudioSource), typeof(Music), typeof(donotdestroy));
			var m = new GameObject("menu", typeof(menuFunctions)).GetComponent<menuFunctions>();
			m.soundOff = new Sprite { name = "sound off" };
			m.sound_img = new GameObject("sound", typeof(Image)).GetComponent<Image>();
			m.sound_img.sprite = m.soundOn = new Sprite { name = "sound on" };
			m.loadingScreen = new GameObject("loading") { active = false };
		}
		if (scene == "game")
		{
			new GameObject("gameControl", typeof(gameScript));
			new GameObject("timer", typeof(Text), typeof(timer));
			var spawner = new GameObject("spawner", typeof(boxSpawn)).GetComponent<boxSpawn>();
			spawner.transform.position.y = 6;
			// The box is a prefab, not in the scene.
			Engine.all.Remove(spawner.box = new GameObject("box", typeof(boxScript)));
			new GameObject("kills", typeof(Text), typeof(kills)).GetComponent<Text>().text = "Count the boxes!";
		}
		if (scene == "gameover")
		{
			var g = new GameObject("guess", typeof(Text), typeof(getGuess)).GetComponent<getGuess>();
			g.gameObject.parent = g.page1 = new GameObject("page1");
			g.page2 = new GameObject("page2") { active = false };
			new GameObject("youg", typeof(Text)) { parent = g.page2 };
			new GameObject("score", typeof(Text)) { parent = g.page2 };
			g.loadingScreen = new GameObject("loading") { active = false };
			new GameObject("ads", typeof(ChartBoostAds));
		}
	}

	// Clicks the button named, presses back or types the guess; plays a second and shows the screen.
	public static void Play(string line)
	{
		var m = Find<menuFunctions>();
		var g = Find<getGuess>();
		switch (line)
		{
			case "back": Engine.key = KeyCode.Escape; break;
			case "play": m?.loadScene("game"); break;
			case "sound": m?.onSoundBtn(); break;
			case "leaderboard": m?.onLeaderboardBtn(); break;
			case "rate": m?.onRateBtn(); break;
			case "more": m?.onMoreAppsBtn(); break;
			case "again": g?.tryAgain(); break;
			case "home": g?.homeBtn(); break;
			case "submit": if (g?.page1.activeInHierarchy == true) g.submitGuess(); break;
			default:
				if (line.StartsWith("open ")) m?.openURL(line.Substring(5));
				else if (g != null && line != "") g.gameObject.GetComponent<Text>().text = line;
				break;
		}
		for (int i = 0; i < 10 && !Engine.quit; i++)
		{
			// Physics: boxes fall 6 units a second.
			foreach (var o in Engine.all.Where(o => o.GetComponent<boxScript>() != null)) o.transform.position.y -= .6f;
			Engine.Frame(.1f);
		}
		Console.WriteLine("-- " + Engine.scene);
		foreach (var o in Engine.all.Where(o => o.activeInHierarchy))
		{
			var shown = o.GetComponent<Text>()?.text ?? o.GetComponent<Image>()?.sprite.name ?? o.GetComponent<boxScript>()?.transform.position.y.ToString("y = 0.0");
			if (shown != null) Console.WriteLine(o.name + ": " + shown);
		}
	}
}
