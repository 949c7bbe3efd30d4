// Plays Unity's part for the game's scripts: builds the objects of each build index in LevelName's
// order (a name, a tag, the scripts and the stand-in components they need; no scenes, no art), runs
// frames and takes a player's actions from standard input, one a line.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Engine.Load calls this after removing every non-persistent object, so each call only adds
/// objects; an index that no branch matches adds nothing.
/// </summary>
public static class Scenes {
	// Each camera effect runs in one level at least; Perspective1's level is the fourth.
	static readonly Type[] cameraEffects = { typeof(Perspective), typeof(Spinning), typeof(FovPulse), typeof(Perspective1) };
	/// <summary>
	/// Placed three apart in z starting at 1.5, so Spin, the seventh, sits at 19.5; each object is
	/// named after its type.
	/// </summary>
	static readonly Type[] obstacles = { typeof(Moving), typeof(RotateX1), typeof(RotateXNegative), typeof(RotateZ1), typeof(RotateZ2), typeof(RotateZNegative), typeof(Spin) };

	public static void Build(int index) {
		if (index == 0)
			Make("Loading", typeof(Loading));
		else if (index == LevelName.menu) {
			// ExtremeMode draws before MusicToggle, so the part of its toggle that is on the screen takes clicks.
			Make("Menu", typeof(Menu), typeof(Copyright), typeof(Highscores), typeof(ExtremeMode), typeof(MusicToggle),
				typeof(BackButton), typeof(DestroyTimer), typeof(Framerate), typeof(noCursor));
			Make("Counter", typeof(Counter));
			Make("PersistOnLoad", typeof(PersistOnLoad));
			// The second argument makes a prefab: it stays out of Engine.scene, so it is not
			// found, gets no messages, and its components get no Awake; MusicManager is handed
			// only its transform.
			var music = new GameObject("Music", true);
			music.AddComponent<AudioSource>();
			var player = music.AddComponent<Music>();
			player.music = new AudioClip("level music");
			player.musicMenu = new AudioClip("menu music");
			Make("MusicManager", typeof(MusicManager)).GetComponent<MusicManager>().music = music.transform;
		}
		else if (index == LevelName.worldSelect) {
			Make("LevelSelect", typeof(LevelSelect), typeof(BackButton), typeof(Quit2));
			// Nine objects, tagged 2lock to 10lock, with only a Transform.
			for (int level = 2; level <= 10; level++)
				Make("Lock " + level).tag = level + "lock";
		}
		else if (index == LevelName.info)
			Make("Info", typeof(Info), typeof(BackButton), typeof(Quit2));
		else if (index == LevelName.help)
			Make("Help", typeof(GUIText), typeof(Help), typeof(Scaler40), typeof(BackButton));
		else if (index == LevelName.about)
			Make("About", typeof(GUIText), typeof(About), typeof(Scaler40), typeof(BackButton));
		else if (index == LevelName.credits)
			Make("Credits", typeof(GUIText), typeof(Credits), typeof(Scaler40), typeof(BackButton));
		else if (index == LevelName.score)
			Make("Score", typeof(Score), typeof(DestroyTimer), typeof(Framerate), typeof(BackButton), typeof(Quit2));
		else if (index >= LevelName.level1 && index <= LevelName.level10)
			Level(index - LevelName.level1);
		else if (index == 18)
			Make("ScoreSelect", typeof(ScoreSelect), typeof(TotalDeaths), typeof(BackButton), typeof(Quit2));
		else if (index == 19)
			Make("ResetStats", typeof(ResetStats));
	}

	// A course along z from the start at the origin: the zones lie past z 10, Fallout below it.
	static void Level(int number) {
		// Course number 0 gets Perspective, 1 Spinning, 2 FovPulse and 3 Perspective1; number 5
		// wraps to Spinning, since 5 % 4 is 1.
		var effect = cameraEffects[number % cameraEffects.Length];
		var cam = Make("Main Camera", typeof(Camera));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 6, -25);
		cam.transform.eulerAngles = new Vector3(14, effect == typeof(Perspective1) ? 270 : 0, 0);

		var player = Make("Player", typeof(CharacterController), typeof(TrailRenderer), typeof(CharacterFlip), effect);
		// Program.Do finds the player by this lower-case tag.
		player.tag = "player";
		player.transform.position = new Vector3(0, 1.1f, 0);
		player.GetComponent<CharacterFlip>().graphics = player.transform;
		// Only an effect with a public field named cam gets the camera's transform; for the others
		// GetField gives null and ?. skips the call.
		effect.GetField("cam")?.SetValue(player.GetComponent(effect), cam.transform);

		Place("Checkpoint", 4, typeof(Checkpoint)).GetComponent<Checkpoint>().player = player.transform;
		Place("Fire", 7, typeof(Fire));
		// P1 and PN carry no script; touching one hands this collider, and through it the tag, to
		// the player's scripts in OnTriggerEnter.
		Place("P1", 12).tag = "P1";
		Place("PN", 16).tag = "PN";
		Place("Goal", 20, typeof(Goal));
		var fallout = Place("Fallout", 0, typeof(Fallout));
		// Moved from Place's height of 1.1 down to -5, below the start.
		fallout.transform.position = new Vector3(0, -5, 0);
		fallout.GetComponent<Fallout>().player = player.transform;
		for (int i = 0; i < obstacles.Length; i++)
			Make(obstacles[i].Name, obstacles[i]).transform.position = new Vector3(0, 1.1f, 1.5f + 3 * i);

		Make("Death", typeof(Death)).GetComponent<Death>().player = player.transform;
		var timer = new GameObject("Timer", true) { tag = "timer" };
		timer.AddComponent<Timer>();
		timer.AddComponent<TimerCounter>();
		Make("TimerManager", typeof(TimerManager)).GetComponent<TimerManager>().timer = timer.transform;
		Make("Level", typeof(Restart), typeof(Quit), typeof(OldLevel), typeof(Framerate), typeof(BackButton));
	}

	/// <summary>
	/// The constructor adds the Transform and puts the object in the scene first, so each
	/// AddComponent sends Awake at once, in the listed order; Start waits for the next frame.
	/// </summary>
	static GameObject Make(string name, params Type[] components) {
		var made = new GameObject(name);
		foreach (var type in components) made.AddComponent(type);
		return made;
	}

	// A trigger on the course.
	static GameObject Place(string name, float z, params Type[] scripts) {
		var placed = Make(name, scripts);
		placed.AddComponent<Collider>();
		placed.transform.position = new Vector3(0, 1.1f, z);
		return placed;
	}
}

public static class Program {
	/// <summary>
	/// The last index printed; a "level N" line appears only when loadedLevel differs from it.
	/// </summary>
	static int shownLevel;

	public static void Main(string[] args) {
		Start(args.Length > 0 ? args[0]
			: Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game", "PlayerPrefs.txt"));
		string line;
		// Ends on Engine.quit or at the end of input; Application.Quit saves PlayerPrefs, so the
		// call below saves them at the end of input too.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Do(line);
		if (!Engine.quit) Application.Quit();
		Console.WriteLine("quit");
	}

	public static void Start(string prefsFile) {
		// Set before Engine.Start, which builds index 0 and runs its Awake calls at once.
		Screen.width = 1024;
		Screen.height = 768;
		Engine.Start(Scenes.Build, prefsFile);
		// Engine.Start has loaded index 0, so this first line is always "level 0".
		Console.WriteLine("level " + (shownLevel = Application.loadedLevel));
	}

	// One action; each runs at least one frame.
	public static void Do(string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Invariant culture reads "0.05" under any locale; text that is not a number throws
		// FormatException.
		float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		// False when no object in the scene is tagged player, so touch and jump then print the
		// usage line.
		var player = GameObject.FindWithTag("player");
		switch (words.Length > 0 ? words[0] : "") {
			case "click" when words.Length == 3:
				// Only queued; the first control drawn under the point in the next frame's OnGUI
				// takes it.
				Engine.Click(Number(1), Number(2));
				Frame();
				break;
			case "key" when words.Length == 2:
				Engine.Press(words[1]);
				Frame();
				break;
			case "touch" when words.Length == 2 && player && GameObject.Find(words[1]) is GameObject target:
				player.transform.position = target.transform.position;
				Engine.Enter(player, target);
				Frame();
				break;
			case "jump" when player:
				var controller = player.GetComponent<CharacterController>();
				controller.isGrounded = false;
				// deltaTime is timeScale over targetFrameRate, or over 60 when that is 0; at 60
				// and timeScale 1, half a second is about 30 frames.
				Wait(.5f);
				controller.isGrounded = true;
				Frame();
				break;
			case "wait" when words.Length == 2:
				// Wait runs a frame before checking the time, so "wait 0" runs exactly one frame.
				Wait(Number(1));
				break;
			case "load" when words.Length == 2:
				// "load 8.9" truncates to 8; LoadLevel only queues it, and the frame below
				// switches at its end.
				Application.LoadLevel((int)Number(1));
				Frame();
				break;
			case "show":
				// GUI.drawn is refilled each frame, so running one first gives Show the current
				// controls.
				Frame();
				Show();
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				Console.WriteLine("actions: click X Y | key escape|r|q | touch NAME | jump | wait S | load N | show | quit");
				break;
		}
	}

	static void Wait(float seconds) {
		var end = Time.time + seconds;
		do Frame(); while (Time.time < end && !Engine.quit);
	}

	static void Frame() {
		Engine.Frame();
		if (Application.loadedLevel != shownLevel)
			Console.WriteLine("level " + (shownLevel = Application.loadedLevel));
	}

	static void Show() {
		Console.WriteLine("loaded index " + Application.loadedLevel);
		// A hidden control was drawn with alpha 0, yet it can still take a click.
		foreach (var d in GUI.drawn)
			Console.WriteLine($"  {d.kind} \"{d.text}\"{(d.kind == "toggle" ? (d.on ? " on" : " off") : "")} at {d.rect}{(d.hidden ? " (invisible)" : "")}");
		foreach (var g in Engine.scene) {
			Console.WriteLine($"{g.name} at {g.transform.position} angles {g.transform.eulerAngles}");
			if (g.GetComponent<GUIText>() is GUIText text)
				Console.WriteLine($"  text at size {text.fontSize}: {text.text}");
			if (g.GetComponent<AudioSource>() is AudioSource audio)
				Console.WriteLine($"  music {audio.clip?.name}{(audio.isPlaying ? " playing" : " stopped")}");
			if (g.GetComponent<Camera>() is Camera camera)
				Console.WriteLine($"  field of view {camera.fieldOfView}");
		}
	}
}
