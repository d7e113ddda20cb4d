// The example plays the host's part: it registers the scenes, loads LANDING and steps frames,
// tapping as a player would, from the landing screen to the end of a run. Everything it prints
// comes from the game's own scripts through the stand-in engine.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
	static string shown;

	static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("LANDING");
		Run(1.5f);
		if (Scenes.Menu.WelcomeSreen.activeSelf)
		{
			Console.WriteLine("first start: the welcome screen shows; tapping its close");
			Scenes.Tap(Scenes.Close.gameObject);
			Run(0.5f);
		}
		Console.WriteLine("tapping play");
		Scenes.Tap(Scenes.Play.gameObject);
		Run(0.1f);
		GameObject[] moves = { Scenes.Left.gameObject, Scenes.Right.gameObject, Scenes.Up.gameObject };
		for (int second = 0; Application.loadedLevelName == "LEVEL4''" && second < 300; second++)
		{
			Run(1);
			if (PLAYERMOVE.dead || Application.loadedLevelName != "LEVEL4''") continue;
			Console.WriteLine("score shown: " + Scenes.Main.score.GetComponent<TextMesh>().text + ", tapping " + moves[second % 3].name);
			Scenes.Tap(moves[second % 3]);
		}
		Console.WriteLine("best score: " + PlayerPrefs.GetInt("score") + ", total: " + PlayerPrefs.GetInt("totalScore") + ", slows: " + PlayerPrefs.GetInt("slows"));
		foreach (KeyValuePair<string, double> score in EngineHost.scores) Console.WriteLine("reported score " + score.Key + ": " + score.Value);
		foreach (KeyValuePair<string, double> achievement in EngineHost.progress) Console.WriteLine("reported achievement " + achievement.Key);
	}

	/// <summary>Steps frames for the given game time, printing each scene as it loads.</summary>
	static void Run(float seconds)
	{
		for (float time = 0; time < seconds; time += Scenes.Frame)
		{
			EngineHost.Step(Scenes.Frame);
			if (Application.loadedLevelName == shown) continue;
			shown = Application.loadedLevelName;
			Console.WriteLine("scene loaded: " + shown);
		}
	}
}
