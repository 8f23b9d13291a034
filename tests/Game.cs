// Drives the game as the start does: the player's scenes, simulated frames of 1/30 s, typed lines,
// and what the game shows on the screen and on standard output.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	public static StringWriter output;

	// A first start wipes the saved settings; a later one keeps them, as a restart of the program.
	public static void Start(bool firstStart = true)
	{
		if(firstStart)	File.Delete(Path.Combine(AppContext.BaseDirectory, "playerprefs.txt"));
		output = new StringWriter();
		Console.SetOut(output);
		World.Reset();
		Program.Register();
		Application.LoadLevel("_pre");
		Run(0.1f);
	}

	// What the game wrote to standard output since the last call.
	public static string TakeOutput()
	{
		string written = output.ToString();
		output.GetStringBuilder().Clear();
		return written;
	}

	public static void ToLobby(bool firstStart = true)
	{
		Start(firstStart);
		Run(2.5f);
		Assert.Equal("lobby", Application.loadedLevelName);
	}

	public static void Run(float seconds)
	{
		for(float time = 0; time < seconds && !World.quit; time += 1 / 30f)	Program.Step(1 / 30f);
	}

	// A typed line, then the frame that takes it and the one that starts a scene it loaded.
	public static void Press(string line)
	{
		Program.Press(line);
		Run(2 / 30f);
	}

	public static string Label(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	public static string Picture(string name)
	{
		return GameObject.Find(name).GetComponent<Image>().sprite?.name;
	}

	public static T Script<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
