// The start: the host's part of the engine. It registers, for each scene name, the named objects
// that the scripts look up, runs the frames in real time, shows the screen as text and takes typed
// button presses.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the engine's frames for a console player: Main feeds typed lines to Press and calls Step
/// once a frame, and shownLevel, shared by Main and Step, decides when the screen is printed.
/// </summary>
public static class Program
{
	/// <summary>
	/// Name of the scene whose screen was last printed; it is null until a scene has been built.
	/// </summary>
	static string shownLevel;

	public static void Main()
	{
		// Scenes must be registered first, because LoadLevel only queues the name and the end of
		// the first frame builds it through the registered builder.
		Register();
		Application.LoadLevel("_pre");
		BlockingCollection<string> lines = new BlockingCollection<string>();
		// ReadLine blocks, so a background thread fills the queue; CompleteAdding at end of input
		// lets the loop stop once the last line is taken, and IsBackground lets the process exit
		// while a read is still waiting.
		new Thread(() =>
		{
			string line;
			while((line = Console.ReadLine()) != null)	lines.Add(line);
			lines.CompleteAdding();
		}) { IsBackground = true }.Start();
		Stopwatch clock = Stopwatch.StartNew();
		double last = 0;
		while(!World.quit && !lines.IsCompleted)
		{
			Thread.Sleep(33);
			double now = clock.Elapsed.TotalSeconds;
			// At most one typed line is taken per frame, so lines typed together are handled in
			// order on the frames that follow.
			bool typed = lines.TryTake(out string typedLine);
			// Pressing before Step lets the message act within this frame, and a LoadLevel it asks
			// for is carried out at the end of it.
			if(typed)	Press(typedLine);
			Step((float)(now - last));
			last = now;
			// A press that loaded a scene is shown once that scene has started.
			if(typed && Application.loadedLevelName == shownLevel)	Console.Write(Screen());
		}
	}

	// One frame; the screen is shown once a newly loaded scene has started.
	public static void Step(float deltaTime)
	{
		// Read before Frame: a load at the end of Frame builds objects whose Start has not yet
		// run, so the new name is seen only on the next Step, once that Frame has started them.
		string level = Application.loadedLevelName;
		World.Frame(deltaTime);
		if(level != shownLevel)
		{
			shownLevel = level;
			// After World.Reset the name is null while shownLevel still holds the last scene; null
			// is recorded and nothing is printed.
			if(level != null)	Console.Write(Screen());
		}
	}

	// A typed line: Escape presses the key for the next frame; a button's method name, with an
	// int where it takes one, goes to the scene's script object; an empty line does nothing.
	public static void Press(string line)
	{
		// Empty entries are dropped, so runs of spaces give no extra words; "BtnItem 2" sends
		// BtnItem with 2, "BtnItem x" sends BtnItem alone, and words after the second are ignored.
		// Each scene builder names its script object after the scene, so finding the loaded
		// scene's name reaches its button handlers.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0)			return;
		// Only recorded here; Input.GetKeyDown sees it during the next Frame, which then clears
		// it.
		if(words[0] == "Escape")		World.PressKey(KeyCode.Escape);
		else if(words.Length > 1 && int.TryParse(words[1], out int value))	GameObject.Find(Application.loadedLevelName).SendMessage(words[0], value);
		else							GameObject.Find(Application.loadedLevelName).SendMessage(words[0]);
	}

	public static string Screen()
	{
		// One line per active object with a Text or an Image, in creation order; objects under an
		// inactive parent are skipped, and newlines become " / ", so IQ\nRank prints as
		// "btnLabelIQRank: IQ / Rank".
		StringBuilder screen = new StringBuilder("== " + Application.loadedLevelName + " ==\n");
		foreach(GameObject gameObject in World.objects)
		{
			if(!gameObject.activeInHierarchy)	continue;
			Text text = gameObject.GetComponent<Text>();
			Image image = gameObject.GetComponent<Image>();
			if(text != null)	screen.Append(gameObject.name + ": " + text.text?.Replace("\n", " / ") + "\n");
			if(image != null)	screen.Append(gameObject.name + ": " + image.sprite?.name + "\n");
		}
		return screen.ToString();
	}

	public static void Register()
	{
		World.Register("_pre", Pre);
		World.Register("lobby", Lobby);
		World.Register("ingameReady", IngameReady);
		World.Register("ingame", Ingame);
		World.Register("setting", Setting);
		World.Register("book", Book);
	}

	static void Pre()
	{
		Labels("uiLabelBrand1", "uiLabelBrand2", "uiLabelCompany");
		// AddComponent calls Awake at once, so each component here exists before the next one
		// wakes, and the _pre script, added last, wakes with all of them in place.
		GameObject vars = new GameObject("_var");
		vars.AddComponent<_config>();
		vars.AddComponent<prefs>();
		vars.AddComponent<userData>();
		vars.AddComponent<xmlReader>();
		vars.AddComponent<key>();
		GameObject sounds = new GameObject("_sound");
		sounds.transform.SetParent(vars.transform);
		sounds.AddComponent<AudioSource>();
		sound clips = sounds.AddComponent<sound>();
		clips.click   = new AudioClip { name = "click" };
		clips.success = new AudioClip { name = "success" };
		clips.fail    = new AudioClip { name = "fail" };
		clips.timer   = new AudioClip { name = "timer" };
		clips.lobby   = new AudioClip { name = "lobby" };
		// Their Awake calls DontDestroyOnLoad, so these two objects outlive every scene load.
		new GameObject("_googlePlay").AddComponent<googlePlay>();
		new GameObject("_googleAd").AddComponent<googleAd>();
		new GameObject("_pre").AddComponent<_pre>();
	}

	static void Lobby()
	{
		Labels("uiLabelIQ", "uiLabelTime", "debug", "btnLabelStart", "btnLabelBook", "btnLabelIQRank", "btnLabelTimeRank",
			"btnLabelSetting", "uiLabelIQComment", "uiLabelTimeComment", "uiLabelNotice");
		Picture("character", null);
		GameObject script = new GameObject("lobby");
		script.AddComponent<lobby>();
		script.AddComponent<processCharacter>();
	}

	static void IngameReady()
	{
		ingameReady script = new GameObject("ingameReady").AddComponent<ingameReady>();
		// Fields are set after AddComponent, so the script's Awake runs before they are filled,
		// but its Start, on the next frame, sees them; only the timer has a Text, so the other two
		// never appear on the screen.
		script.uiLabelTimer = Label("uiLabelTimer", null).gameObject;
		script.uiLabelBrand = new GameObject("uiLabelBrand");
		script.uiLabelReady = new GameObject("uiLabelReady");
	}

	static void Ingame()
	{
		new GameObject("bg").AddComponent<Animator>();
		Picture("spriteItem", null).gameObject.AddComponent<Animator>();
		Labels("uiLabelResult", "uiLabelItemName", "uiLabelTime", "uiLabelTimer", "uiLabelCorrect", "uiLabelCorrectCounter",
			"btnLabelBack", "uiLabelNotice1", "uiLabelNotice2", "uiLabelResultTimeScore", "develop");
		GameObject script = new GameObject("ingame");
		script.AddComponent<ingame>();
		script.AddComponent<processPoint>();
	}

	static void Setting()
	{
		Picture("btnEnglish", null);
		Picture("btnKorean", null);
		Picture("btnSoundOn", null);
		Picture("btnSoundOff", null);
		Labels("uiLabelInformation", "btnLabelBack", "uiLabelSetting", "uiLabelApps", "btnLabelGooglePlay", "btnLabelFacebook",
			"btnLabelSoundOn", "btnLabelSoundOff", "uiLabelAppsDetail");
		setting script = new GameObject("setting").AddComponent<setting>();
		script.spriteBtnNormal  = new Sprite { name = "normal" };
		script.spriteBtnSpecial = new Sprite { name = "special" };
	}

	static void Book()
	{
		Labels("btnLabelBack", "uiLabelTitle", "uiLabelNotice");
		book script = new GameObject("book").AddComponent<book>();
		// Ten numbered public fields are filled by name, and their labels are created in order 0
		// to 9, as the screen lists them.
		for(int i = 0; i < 10; i++)	typeof(book).GetField("btnItemLabel" + i).SetValue(script, Label("btnItemLabel" + i, null));
		script.windowItem = new GameObject("windowItem");
		// Children of windowItem, so while the window is inactive they are hidden from Find and
		// from the screen.
		Label("uiLabelItemName", script.windowItem);
		Label("uiLabelResource", script.windowItem);
		Picture("uiSpriteItem", script.windowItem);
	}

	static void Labels(params string[] names)
	{
		foreach(string name in names)	Label(name, null);
	}

	static Text Label(string name, GameObject parent)
	{
		return Child(name, parent).AddComponent<Text>();
	}

	static Image Picture(string name, GameObject parent)
	{
		return Child(name, parent).AddComponent<Image>();
	}

	static GameObject Child(string name, GameObject parent)
	{
		GameObject gameObject = new GameObject(name);
		if(parent != null)	gameObject.transform.SetParent(parent.transform);
		return gameObject;
	}
}
