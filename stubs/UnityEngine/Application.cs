// Stand-in for the Unity engine's scripting API (UnityEngine), not the engine: Application, Input,
// Time, WaitForSeconds, Random, PlayerPrefs and Resources, with only the members that the scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum SystemLanguage { English, Korean }

	public enum KeyCode { Escape = 27 }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// Follows the machine's culture: Korean where it is Korean, else English.
		public static SystemLanguage systemLanguage
		{
			get { return CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "ko" ? SystemLanguage.Korean : SystemLanguage.English; }
		}

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			World.pendingLevel = name;
		}

		public static void Quit()
		{
			Console.WriteLine("(the game quits)");
			World.quit = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("(opens " + url + ")");
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return World.keyDown == key;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Random
	{
		static readonly System.Random numbers = new System.Random();

		// The upper bound is excluded.
		public static int Range(int min, int max)
		{
			return numbers.Next(min, max);
		}

		public static float value
		{
			get { return (float)numbers.NextDouble(); }
		}
	}

	// Keeps its values in playerprefs.txt in the program's folder, one "key<tab>value" a line.
	public static class PlayerPrefs
	{
		static string path
		{
			get { return Path.Combine(AppContext.BaseDirectory, "playerprefs.txt"); }
		}

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if(!File.Exists(path))	return values;
			foreach(string line in File.ReadAllLines(path))
			{
				int tab = line.IndexOf('\t');
				if(tab > 0)	values[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
			return values;
		}

		static void Write(string key, string value)
		{
			Dictionary<string, string> values = Read();
			values[key] = value;
			File.WriteAllLines(path, values.Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static string GetString(string key)
		{
			return Read().TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			Write(key, value);
		}

		public static int GetInt(string key)
		{
			return int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Write(key, value.ToString(CultureInfo.InvariantCulture));
		}
	}

	// Reads Resources/<path>.* in the program's folder: an .xml file as a TextAsset, a .png as a Sprite.
	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string folder = Path.GetDirectoryName(file);
			if(!Directory.Exists(folder))	return null;
			foreach(string found in Directory.GetFiles(folder, Path.GetFileName(file) + ".*"))
			{
				Object asset = null;
				if(found.EndsWith(".xml"))			asset = new TextAsset(File.ReadAllText(found));
				else if(found.EndsWith(".png"))		asset = new Sprite();
				if(asset == null || !systemTypeInstance.IsInstanceOfType(asset))	continue;
				asset.name = Path.GetFileNameWithoutExtension(found);
				return asset;
			}
			return null;
		}
	}
}
