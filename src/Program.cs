// The start: it plays the host's part. It builds the scene that the scripts look up, registers
// the prefabs for Resources.Load, sets the values a Unity scene sets in the Inspector, then runs
// the commands typed on standard input (see README.md) on the engine stand-in.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	static TextWriter output;

	public static void Main()
	{
		Run(Console.In, Console.Out);
	}

	/// <summary>
	/// Builds the game and runs the commands read from input until its end or Application.Quit.
	/// </summary>
	public static void Run(TextReader input, TextWriter writer)
	{
		output = writer;
		// The invariant culture makes float.TryParse below read a dot as the decimal sign, and
		// makes the numbers written out use one.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		RegisterPrefabs();
		// Any level load, whatever name it asks for, builds this same scene again; the prefabs are
		// registered only once, before the first scene.
		EngineHost.LevelLoader = name => BuildScene();
		BuildScene();
		Frames(1);
		Report();
		string line;
		// Reading stops at the end of input or once a frame has asked to quit; the quit test comes
		// first, so no further line is read after a quit.
		while (!EngineHost.QuitRequested && (line = input.ReadLine()) != null)
		{
			// The line is split on single spaces and empty words are dropped, so runs of spaces do
			// no harm; a blank line is skipped without a report.
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
				continue;
			// Every word after the command is read as a float, and a word that does not parse
			// becomes 0, so "tap 1.1 x" taps at (1.1, 0).
			float[] n = word.Skip(1).Select(w => float.TryParse(w, out float v) ? v : 0f).ToArray();
			switch (word[0])
			{
			case "wait":
				// Seconds become frames at 30 a second, rounded: wait 1.5 runs 45 frames, and wait
				// 0.01 runs none.
				Frames((int)Math.Round(n[0] * 30));
				break;
			case "click":
				Press(n[0], n[1]);
				Release();
				break;
			case "press":
				Press(n[0], n[1]);
				break;
			case "release":
				Release();
				break;
			case "tap":
				// Tap takes board x and z and turns them into GUI pixels at 150 a unit around
				// (512, 384). For tap 1.1 -0.8 this gives Press(677, 504), which is touch point
				// (677, 264), and the camera's ScreenPointToRay maps that back to (1.1, -0.8).
				Press(512 + n[0] * 150, 384 - n[1] * 150);
				Release();
				break;
			case "drag":
				// Start and offset come in GUI pixels with y down and are turned to touch space
				// with y up: "drag 100 200 0 50" starts at (100, 568) and moves by (0, -50).
				// Began, Moved and Ended each get a frame of their own.
				Vector2 start = new Vector2(n[0], 768 - n[1]);
				Vector2 delta = new Vector2(n[2], -n[3]);
				Finger(TouchPhase.Began, start, Vector2.zero);
				Finger(TouchPhase.Moved, start + delta, delta);
				Finger(TouchPhase.Ended, start + delta, Vector2.zero);
				break;
			case "key":
				// The second word must be a KeyCode name with the same case; any other word makes
				// Enum.Parse throw.
				EngineHost.KeyDown((KeyCode)Enum.Parse(typeof(KeyCode), word[1]));
				Frames(1);
				break;
			case "away":
				EngineHost.SendApplicationPause(true);
				Frames(1);
				break;
			case "screen":
				// Each GUI entry drawn is listed as kind, name, rect with at most one decimal, and
				// its text in quotes when it has any; an empty name is written as "-" so every
				// line keeps the same number of words.
				foreach (GUIEntry e in EngineHost.GuiEntries)
					output.WriteLine("  {0} {1} {2:0.#} {3:0.#} {4:0.#} {5:0.#}{6}", e.Kind, e.Name == "" ? "-" : e.Name, e.Rect.x, e.Rect.y, e.Rect.width, e.Rect.height, string.IsNullOrEmpty(e.Text) ? "" : " \"" + e.Text + "\"");
				break;
			case "board":
				// Lists what Shown lets through, in the engine's object order, with positions to
				// two decimals.
				foreach (GameObject o in EngineHost.Objects.Where(Shown))
					output.WriteLine("  {0} {1:0.##} {2:0.##} {3:0.##}", o.name, o.transform.position.x, o.transform.position.y, o.transform.position.z);
				break;
			default:
				output.WriteLine("unknown command: " + word[0]);
				break;
			}
			// Every command, an unknown one included, ends with one report.
			Report();
		}
		// "quit" is written only when a frame asked to quit, not when the input simply ran out.
		if (EngineHost.QuitRequested)
			output.WriteLine("quit");
		output.Flush();
	}

	static void Frames(int count)
	{
		// A quit request ends the run of frames early, so a long wait stops on the frame that
		// quits.
		for (int i = 0; i < count && !EngineHost.QuitRequested; i++)
			EngineHost.Frame();
	}

	static void Press(float x, float y)
	{
		// Positions come in GUI space, with y down from the top of a 768-high screen; touch space
		// has y up, so y = 100 becomes 668.
		EngineHost.Press(new Vector2(x, 768 - y));
		Frames(1);
	}

	static void Release()
	{
		EngineHost.Release();
		Frames(1);
	}

	static void Finger(TouchPhase phase, Vector2 position, Vector2 delta)
	{
		// Each call sets a single touch and then runs one frame, so the scripts see one phase per
		// frame.
		EngineHost.SetTouches(new Touch { phase = phase, position = position, deltaPosition = delta });
		Frames(1);
	}

	// What the camera shows: active objects with an enabled renderer or collider, tiles aside.
	static bool Shown(GameObject o)
	{
		if (!o.activeInHierarchy || o.name.StartsWith("Box"))
			return false;
		Renderer r = o.GetComponent<Renderer>();
		Collider c = o.GetComponent<Collider>();
		// An object whose renderer is off but whose collider is on is still listed.
		return (r != null && r.enabled) || (c != null && c.enabled);
	}

	// One line after each command: time, state, score, hearts, frog, sounds; then the stand-ins' lines.
	static void Report()
	{
		GameObject frog = EngineHost.Objects.FirstOrDefault(o => o.name == "Player");
		// Without a Player object the report shows the frog at the origin.
		Vector3 p = frog != null ? frog.transform.position : Vector3.zero;
		output.WriteLine("t={0:0.00} {1} score={2} hearts={3} frog=({4:0.##}, {5:0.##}, {6:0.##}) sounds: {7}",
			Time.time, GameControl.gameState, ColliderScript.Score, DiamondScript.DiamondCounter, p.x, p.y, p.z, string.Join(" ", EngineHost.Sounds));
		foreach (string line in EngineHost.Output)
			output.WriteLine(line);
		// Sounds and printed lines are cleared after each report, so a report lists only what
		// happened during its own command.
		EngineHost.Sounds.Clear();
		EngineHost.Output.Clear();
	}

	static GameObject Make(string name, Vector3 position, params Type[] components)
	{
		GameObject o = new GameObject();
		o.name = name;
		o.transform.position = position;
		foreach (Type type in components)
			o.AddComponent(type);
		return o;
	}

	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		// The child is made at the parent's position before it is parented; since the parent
		// setter keeps the world position, it ends with a zero local position.
		GameObject o = Make(name, parent.transform.position, components);
		o.transform.parent = parent.transform;
		return o;
	}

	static BoxCollider Box(GameObject o, float x, float y, float z)
	{
		BoxCollider box = o.AddComponent<BoxCollider>();
		box.size = new Vector3(x, y, z);
		return box;
	}

	static void Sprite(SpritePlay sprite, string framePath, int frameCount, float framesPerSecond, bool loop, bool enabled)
	{
		sprite.framePath = framePath;
		sprite.frameCount = frameCount;
		sprite.framesPerSecond = framesPerSecond;
		sprite.loop = loop;
		sprite.enabled = enabled;
	}

	// A frog that PlayerAnimation drives: children 0 to 9 are its parts (0 idle and lick, 1 jump
	// and burn, 4 and 5 flat death, 6 soul, 7 bubble, 8 burst, 9 the resurrection walker).
	static GameObject Frog(string name, Vector3 position, params Type[] components)
	{
		GameObject frog = Make(name, position, components.Concat(new[] { typeof(MeshRenderer), typeof(PlayerAnimation) }).ToArray());
		for (int i = 0; i < 10; i++)
		{
			GameObject part = Child(frog, name + "Part" + i, typeof(MeshRenderer));
			// Only part 0, the idle one, is shown at first.
			part.GetComponent<MeshRenderer>().enabled = i == 0;
			if (i == 0 || i == 1 || i == 4 || i == 7 || i == 8)
				part.AddComponent<AudioSource>();
			if (i == 9)
				Sprite(part.AddComponent<MuscularZombieWalk>(), "Textures/Zombie/Walk", 30, 15f, true, false);
		}
		return frog;
	}

	static void BuildScene()
	{
		GameObject camera = Make("Main Camera", new Vector3(0, 10, 0), typeof(Camera), typeof(AudioSource));
		GameControl game = camera.AddComponent<GameControl>();
		game.spriteTexture = new Texture2D(750, 640);
		game.spriteTexture.name = "Textures/LoadingSprite";
		game.rowCount = 4;
		game.colCount = 5;
		game.framePerSeconds = 60f;
		game.DisplayCordSprite = new Rect(142, 30, 170, 170);
		game.DisplayCordSprite1 = new Rect(74, 225, 150, 160);
		game.rowSize_Flappy_Bird = new Vector2(160, 160);
		game.numRows_Flappy_Bird = 25;
		game.MissionClip = new AudioClip();
		camera.AddComponent<UiLanvetecScript>();
		Make("LeanTween", Vector3.zero, typeof(LeanTweenManager));

		// One renderer serves all five sprite players here, each disabled at first; each one that
		// runs sets this same renderer's texture, so when two run in one frame, the frame of the
		// later one is what shows.
		GameObject heart = Make("HeartGUI", new Vector3(0, 1, 0), typeof(MeshRenderer));
		Sprite(heart.AddComponent<HeartGUIScript>(), "Textures/HeartGUI/Heart", 20, 15f, true, false);
		Sprite(heart.AddComponent<Frog1IdealCutSceneScript>(), "Textures/Frog_Animation/Animation", 12, 15f, true, false);
		Sprite(heart.AddComponent<Frog1CutSceneScript>(), "Textures/Frog_Animation/Animation", 37, 15f, true, false);
		Sprite(heart.AddComponent<SplashScreenIdle>(), "Textures/Frog_Animation/Animation", 12, 15f, false, false);
		Sprite(heart.AddComponent<SplashScreenFrogJump>(), "Textures/Frog_Animation/Animation", 16, 15f, false, false);

		for (int i = 0; i < 25; i++)
		{
			// The tiles form a 5 by 5 grid, column i % 5 and row i / 5, 1.1 apart in x and 0.8 in
			// z from (-2.2, 1.6); Box13 (i = 12) lands on the origin where the frog starts. Each
			// box is as large as its spacing, so neighbouring tiles touch.
			GameObject tile = Make("Box" + (i + 1), new Vector3(-2.2f + 1.1f * (i % 5), 0, 1.6f - 0.8f * (i / 5)), typeof(MeshRenderer));
			Box(tile, 1.1f, 0.2f, 0.8f);
		}
		GameObject player = Frog("Player", Vector3.zero, typeof(ColliderScript), typeof(IntroPlayerScript));
		// The tutorial's landing counter stays off until the tutorial turns it on.
		player.GetComponent<IntroPlayerScript>().enabled = false;
		// At a tile's centre the frog's 0.4 box overlaps that tile alone.
		Box(player, 0.4f, 0.4f, 0.4f);
		Child(player, "Player_Cover", typeof(MeshRenderer));
		Make("MainCubeUI", new Vector3(0, -0.5f, -2.4f), typeof(MeshRenderer));
		Make("Base3", new Vector3(-1.2f, 0, -2.4f), typeof(MeshRenderer));
		Make("Base4", new Vector3(1.2f, 0, -2.4f), typeof(MeshRenderer));
		Frog("PlayerUI", new Vector3(-1.2f, 0, -2.4f));
		GameObject dummy = Frog("DummyPlayer", Vector3.zero, typeof(DummyPlayerScript));
		dummy.GetComponent<DummyPlayerScript>().enabled = false;
		Box(dummy, 0.4f, 0.4f, 0.4f);

		foreach (string name in new[] { "Ten", "MushroomMsg", "FirstMsg", "Leaves_L", "Leaves_R", "BlueTile", "CarrotGUI1", "CarrotGUI2", "CarrotGUI3", "CarrotGUI4", "CarrotGUI5" })
			Make(name, Vector3.zero, typeof(MeshRenderer)).GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Leaves_L").transform.position = new Vector3(-3, 0, 0);
		GameObject.Find("Leaves_R").transform.position = new Vector3(3, 0, 0);
		// BlueTile sits just above Box17 at (-1.1, -0.8), the tile that DummyPlayerScript's second
		// jump lands on and where RabbitGUI is put.
		GameObject.Find("BlueTile").transform.position = new Vector3(-1.1f, 0.01f, -0.8f);
		// Each carrot lies on a tile centre; {2.2, 0}, for instance, is Box15.
		float[,] carrots = { { 0, 0.8f }, { 2.2f, 0 }, { -1.1f, 1.6f }, { -2.2f, -1.6f }, { 1.1f, -0.8f } };
		for (int i = 0; i < 5; i++)
			GameObject.Find("CarrotGUI" + (i + 1)).transform.position = new Vector3(carrots[i, 0], 0.1f, carrots[i, 1]);
		// A played sound shows in the report under its object's name, so these sources are named
		// for their sounds.
		foreach (string name in new[] { "ButtonClickSound", "GameOverSound", "IngameSound", "FrogDieArrowSound", "FrogDieLaserSound" })
			Make(name, Vector3.zero, typeof(AudioSource));
		Sprite(Make("WitchGUI", new Vector3(0, 1, 0), typeof(MeshRenderer)).AddComponent<WitchGUISprite>(), "Textures/WitchGUI/Witch", 10, 10f, true, false);
		foreach (string name in new[] { "RabbitGUI", "MushroomGUI" })
		{
			GameObject o = Make(name, name == "RabbitGUI" ? new Vector3(-1.1f, 0.1f, -0.8f) : new Vector3(0, 1, 0), typeof(MeshRenderer));
			o.GetComponent<MeshRenderer>().enabled = false;
			Sprite(o.AddComponent<SpritePlay>(), "Textures/" + name + "/Frame", 10, 10f, true, false);
		}
	}

	static GameObject Prefab(string name, params Type[] components)
	{
		// Every prefab gets a renderer after its own components and is found by Resources.Load
		// under "Prefabs/" and its name, as Level_Declaration loads "Prefabs/Butterfly".
		GameObject o = Make(name, Vector3.zero, components.Concat(new[] { typeof(MeshRenderer) }).ToArray());
		EngineHost.RegisterPrefab("Prefabs/" + name, o);
		return o;
	}

	static void RegisterPrefabs()
	{
		EngineHost.BuildingPrefabs = true;
		Box(Prefab("Irons2", typeof(DummyObstacleScript)), 0.9f, 1.2f, 0.5f);
		Box(Prefab("WoodIntro", typeof(IntroObstacleScript)), 0.9f, 0.4f, 0.5f);
		Box(Prefab("Mushroom", typeof(MushroomScript), typeof(AudioSource)), 0.4f, 0.2f, 0.4f);
		Box(Prefab("Diamond", typeof(DiamondScript)), 0.4f, 0.2f, 0.4f);
		foreach (string name in new[] { "Star", "Ruby", "Evilwitch", "ArrowGUI" })
			Prefab(name);
		foreach (string name in new[] { "CharacterPoof", "Collected1", "Collected2", "ObstaclePuff" })
			Prefab(name, typeof(ParticleAnimator)).GetComponent<ParticleAnimator>().autodestruct = true;
		foreach (string name in "Rabbit Dog Cat Rat Parrot Squirel Hen Snail Pig CAnteater Fox Monkey Tortoise Owl Shark Lemur Penguin CBear Ostrich Hippo Panda Zebra Elephant Tiger Lion".Split(' '))
			Box(Prefab(name, typeof(CharacterScript)), 0.4f, 0.2f, 0.4f);
		foreach (string name in "Carrot Bone Milk Cheese Chilli Acron Worm Apple Cabbage Ant Grapes Banana Tomatoes Fruits Sharkfish Pineapple Penguinfish Honey Leaves Watermelon Bamboo Grass Tree Sausage Meat".Split(' '))
			Box(Prefab(name, typeof(FoodItemScript)), 0.4f, 0.2f, 0.4f);
		GameObject woods = Prefab("Woods", typeof(ObstacleScript));
		Box(woods, 0.9f, 0.4f, 0.5f);
		for (int i = 0; i < 2; i++)
		{
			GameObject part = Child(woods, "WoodsPart" + i, typeof(MeshRenderer));
			// The walker parts share MuscularZombieWalk.index, so a walker that is ahead of the
			// last one updated is set back to that frame, and the walkers move in step.
			Sprite(part.AddComponent<MuscularZombieWalk>(), "Textures/Zombie/Walk", 30, 15f, true, true);
		}
		foreach (string name in new[] { "Rocks", "Irons", "Rockets" })
			Box(Prefab(name, typeof(ObstacleScript), typeof(AudioSource)), 0.9f, 0.4f, 0.5f);
		GameObject lasers = Prefab("Lasers", typeof(ObstacleScript), typeof(AudioSource));
		// The Lasers obstacle has no visible body, but its collider is live.
		lasers.GetComponent<MeshRenderer>().enabled = false;
		Box(lasers, 0.5f, 0.4f, 0.5f);
		Box(Prefab("Bird"), 0.5f, 0.5f, 0.5f);
		Box(Prefab("Arrow", typeof(ArrowScript), typeof(AudioSource)), 0.5f, 0.5f, 0.5f);
		GameObject ray = Prefab("LaserRay", typeof(LaserRay));
		ray.GetComponent<MeshRenderer>().enabled = false;
		// The ray's own box and the Beam's box start disabled. The Beam is stretched four times on
		// z, so its 0.05-deep box reaches 0.1 each way, 0.05 / 2 × 4, or 0.2 deep on the board.
		Box(ray, 0.2f, 0.2f, 0.2f).enabled = false;
		GameObject beam = Child(ray, "Beam");
		beam.transform.localScale = new Vector3(1f, 1f, 4f);
		Box(beam, 1f, 0.4f, 0.05f).enabled = false;
		Prefab("Butterfly", typeof(ButterflyScript));
		EngineHost.BuildingPrefabs = false;
	}
}
