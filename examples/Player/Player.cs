// Plays the part of Unity's player for the game: the levels' objects, the prefabs, and the frames,
// driven by commands read one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// Four named levels followed by Vlevel1 to Vlevel25, 29 in all; Engine.Start loads index 0, so
	/// the player always opens on MainMenu.
	/// </summary>
	public static readonly string[] Levels = new[] { "MainMenu", "WorldSelect", "VolcanoSelect", "ClassicMode" }
		.Concat(Enumerable.Range(1, 25).Select(i => "Vlevel" + i)).ToArray();

	/// <summary>
	/// Taken when Player's statics are set up, before Main runs any game code, so firstValues holds
	/// what each public static field of Global held at first load.
	/// </summary>
	static readonly FieldInfo[] globals = typeof(Global).GetFields(BindingFlags.Static | BindingFlags.Public);
	static readonly object[] firstValues = globals.Select(f => f.GetValue(null)).ToArray();

	static void Main()
	{
		// Start ends by running one frame, and the MainMenu build happens at the end of that
		// frame.
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	// As a new run of the program: the game's statics as first loaded, an empty engine, then MainMenu.
	public static void Start()
	{
		// Writing the first values back makes each Start look like a fresh run, even when Start is
		// called again on one process.
		for (int i = 0; i < globals.Length; i++) globals[i].SetValue(null, firstValues[i]);
		Engine.Start(Levels, Build);
		// Make puts each object into the scene, and Engine.Prefab takes it out again, so a
		// prefab's scripts are never woken or run; only Instantiate's copies are.
		Engine.Prefab("Sprites/LevelComplete", Make("LevelComplete", 0, 0, typeof(Collider), typeof(NextLevel)));
		// VolcMenu becomes a child two units below LevelFailed, and Instantiate copies it along
		// with that offset kept.
		Engine.Prefab("Sprites/LevelFailed", Make("LevelFailed", 0, 0, typeof(Collider), typeof(RestartScene)),
			Make("VolcMenu", 0, -2, typeof(Collider), typeof(VolcMenu)));
		Engine.Prefab("Sprites/Fullad", Make("Fullad", 0, 0, typeof(KillAd)));
		Engine.Prefab("Sprites/Flash", Make("Flash", 0, 0));
		Engine.Prefab("Sprites/Pipes/PipeSpawner", Make("PipeSpawner", 0, 0, typeof(PipeSpawns)));
		for (int i = 1; i <= 4; i++)
		{
			// y = i * 2 - 5 places the pipes at y -3, -1, 1 and 3, all at x 12.
			GameObject pipe = Make("Pipe" + i, 12, i * 2 - 5, typeof(MoveSpikesLeft), typeof(Pingme), typeof(AudioSource), typeof(Collider));
			pipe.tag = "Spike";
			Engine.Prefab("Sprites/Pipes/Pipe" + i, pipe);
		}
		// This frame has no live objects yet, and at its end it loads MainMenu and wakes its
		// objects; their Start runs on the next frame.
		Engine.Frame(null);
	}

	// One command, then its frames; what it does to the game happens in the first of them.
	public static void Run(string line)
	{
		// Splits into at most two parts: the command word and everything after it.
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		// The whole rest is the name, so names with spaces work; both lookups see the scene as it
		// is before this command's frames.
		GameObject dragon = GameObject.Find("Dragon"), target = GameObject.Find(rest);
		Action act = null;
		int frames = 1;
		// At 50 frames a second, "wait 1.5" gives 75 frames; "wait 0", or text that does not
		// parse, gives the minimum of 1.
		if (words[0] == "wait")
			frames = Math.Max(1, (int)Math.Round(Number(rest.Split(' ')[0]) * 50));
		else if (words[0] == "show")
			Show();
		else if (words[0] == "touch")
		{
			string[] xy = rest.Split(' ');
			// A missing y is read as 0.
			Vector2 point = new Vector2(Number(xy[0]), Number(xy.Length > 1 ? xy[1] : "0"));
			// Set inside the first frame's events, after physics and before Update; Frame clears
			// the touches at its end, so the touch lasts exactly one frame.
			act = () => Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = point } };
		}
		else if (words[0] != "click" && words[0] != "hit" && words[0] != "enter")
			Console.WriteLine("unknown command: " + words[0]);
		else if (target == null)
			Console.WriteLine("no object named " + rest);
		else if (words[0] == "click")
			act = () => target.SendMessage("OnMouseDown", null);
		else if (dragon == null)
			Console.WriteLine("no Dragon in this level");
		else if (!dragon.rigidbody.detectCollisions)
			Console.WriteLine("the Dragon touches nothing now");
		else if (words[0] == "hit")
			act = () =>
			{
				// Each side gets the message with a Collision that names the other object.
				dragon.SendMessage("OnCollisionEnter", new Collision { gameObject = target });
				target.SendMessage("OnCollisionEnter", new Collision { gameObject = dragon });
			};
		else
			act = () =>
			{
				// Each side gets the other's Collider, which is null if that object has none.
				dragon.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
				target.SendMessage("OnTriggerEnter", dragon.GetComponent<Collider>());
			};
		// Every command advances at least one frame, including show, unknown commands and commands
		// whose lookup failed.
		Engine.Frame(act);
		for (int i = 1; i < frames; i++) Engine.Frame(null);
	}

	static float Number(string text)
	{
		float value;
		// With the invariant culture, "1.5" parses the same on every locale; anything unparsable
		// counts as 0.
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
	}

	static void Show()
	{
		// PlayerPrefs rereads its file on each GetInt, so this shows what is saved, even from an
		// earlier run.
		Console.WriteLine("in " + Application.loadedLevelName + ", saved VolcanosPassed " + PlayerPrefs.GetInt("VolcanosPassed")
			+ ", JunglesPassed " + PlayerPrefs.GetInt("JunglesPassed"));
		// Prefabs have been removed from Engine.objects, so only scene objects are listed, in the
		// order they were made.
		foreach (GameObject g in Engine.objects)
		{
			string line = "  " + g.name + " at " + g.transform.position;
			if (g.rigidbody != null) line += ", velocity " + g.rigidbody.velocity;
			if (g.guiText != null) line += ", text " + g.guiText.text;
			tk2dSpriteAnimator animator = g.GetComponent<tk2dSpriteAnimator>();
			if (animator != null) line += ", clip " + (animator.clip ?? "none");
			Console.WriteLine(line);
		}
	}

	/// <summary>
	/// The new object is in the scene at once, and its components wait for the next Wake.
	/// </summary>
	static GameObject Make(string name, float x, float y, params Type[] scripts)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		foreach (Type t in scripts) g.AddComponent(t);
		return g;
	}

	// A level's objects, as its scene would hold them.
	static void Build(string level)
	{
		// Engine calls this at the end of a frame, after it has removed the last level's objects
		// that were not kept; it wakes the new components afterwards.
		if (level == "MainMenu")
		{
			Make("Music", 0, 0, typeof(AudioSource), typeof(MainTrack)).tag = "Music";
			Make("LoadMain", 0, 1, typeof(Collider), typeof(LoadMain));
			Make("LoadClassic", 0, -1, typeof(Collider), typeof(LoadClassic));
			Make("PlayAds", 0, 0, typeof(PlayAds));
			Make("adtime", 0, 0, typeof(adtime));
		}
		else if (level == "WorldSelect")
		{
			Make("LoadGame", 0, 1, typeof(Collider), typeof(LoadGame));
			Make("MainMenu", 0, -1, typeof(Collider), typeof(MainMenu));
			Make("Admanager", 0, 0, typeof(Admanager));
		}
		else if (level == "VolcanoSelect")
		{
			Make("VolcPrefCheck", 0, 0, typeof(VolcPrefCheck));
			Make("AmbientSounds", 0, 0, typeof(AudioSource), typeof(AmbientSounds));
			for (int i = 1; i <= 25; i++)
			{
				Type script = typeof(Global).Assembly.GetType("VL" + i);
				// Five columns, two units apart: VL1 is at (-4, 4), VL5 at (4, 4), VL6 at (-4, 2)
				// and VL25 at (4, -4).
				GameObject button = Make("VL" + i, (i - 1) % 5 * 2 - 4, 4 - (i - 1) / 5 * 2, typeof(Collider), typeof(tk2dSpriteAnimator));
				// AddComponent returns the new script instance, and its Levelbutton field is
				// pointed at this button's animator.
				script.GetField("Levelbutton").SetValue(button.AddComponent(script), button.GetComponent<tk2dSpriteAnimator>());
			}
		}
		else
		{
			Make("ResetAll", 0, 0, typeof(ResetAll));
			// Every level other than the three menus gets this layout, ClassicMode and Vlevel1 to
			// Vlevel25 alike.
			GameObject follow = Make("Followme", 0, 0, typeof(movecam));
			GameObject camera = Make("Camera", 0, 0, typeof(Camera), typeof(c), typeof(SmoothFollow2D));
			camera.transform.position = new Vector3(0, 0, -10);
			// The camera follows Followme and not the Dragon.
			camera.GetComponent<SmoothFollow2D>().target = follow.transform;
			Make("TapStart", 0, 2);
			Make("Flasher", 0, 0);
			Make("SpawnMessage", 0, 1).transform.position = new Vector3(0, 1, -1);
			Make("KillSound", 0, 0, typeof(AudioSource), typeof(KillSound));
			GameObject dragon = Make("Dragon", 0, 0, typeof(Rigidbody), typeof(AudioSource), typeof(Collider), typeof(movecam), typeof(DragonFlying), typeof(DragonCollisons));
			dragon.tag = "Dragon";
			// With gravity off, Rigidbody.Step moves the Dragon only by its velocity.
			dragon.rigidbody.useGravity = false;
			dragon.GetComponent<Collider>().size = new Vector3(40, 40, 1); // the whole screen takes the taps
			dragon.GetComponent<DragonFlying>().myBird = dragon.rigidbody;
			dragon.GetComponent<DragonFlying>().velo = -5;
			if (level == "ClassicMode")
				Make("Score", 6, 4, typeof(UnityEngine.GUIText), typeof(GUIText));
			else
			{
				// Only the Vlevel levels get the spike, fire and flag; ClassicMode gets a Score
				// object instead.
				Make("Spike", 8, -2, typeof(Collider), typeof(MoveSpikesLeft)).tag = "Spike";
				Make("Fire", 5, -5, typeof(Fire));
				Make("Flag", 30, 0, typeof(Collider)).tag = "Flag";
			}
		}
	}
}
