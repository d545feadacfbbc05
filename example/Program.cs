// The host's part, which the engine plays in Unity: it gives the build's scene list, builds the scenes
// that the run passes through (they are not written as files), presses the buttons and keys, and
// steps the frames. Run it with `dotnet run`.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Build joins these to "objeto" and "hoja" to name enemycreator fields by reflection, so each
	/// must match a public field exactly as spelled. Type.GetField returns null for an unknown
	/// name, and SetValue then throws.
	/// </summary>
	static readonly string[] slots = { "zero", "one", "two", "tree", "four", "five", "six", "seven", "eight" };

	public static void Main() {
		Host();
		// LoadLevel runs the builder and each script's Awake, but Start waits for the next
		// Engine.Frame. So the splash script gets one frame before its button is pressed.
		Application.LoadLevel("splash");
		Engine.Frame();
		Find<splashscreenmanager>().iniciar();
		var ball = Find<BallMovement>().GetComponent<Rigidbody>();
		// Held keys stay down across frames, unlike Input.down, which every frame clears.
		Input.held.Add("left");
		Frames(5);
		Input.held.Remove("left");
		// The ball's constraints stay 0 until the game freezes it. The wait is capped at 200
		// frames, 4 s of game time at 0.02 s a frame.
		for (int i = 0; i < 200 && ball.constraints == 0; i++)
			Engine.Frame();
		if (ball.constraints == 0) {
			Input.down.Add("x");
			Engine.Frame();
		}
		Console.WriteLine(Find<ScoreManager1>().GetComponent<Text>().text);
		// MainMenu reaches scene 1, "Main Menu" in Host's list, only after its ad timer runs out,
		// so frames are stepped until the index changes.
		Find<GameOverMenu>().MainMenu();
		while (Application.loadedLevel != 1)
			Engine.Frame();
		// One more frame gives the new menu scripts their Start and Update before the text is
		// read.
		Engine.Frame();
		Console.WriteLine(Find<HighScoreManager>().GetComponent<Text>().text);
		Console.WriteLine("Locked: " + string.Join(", ", Engine.scene.Where(g => g.activeSelf && g.name.StartsWith("LockedLevel")).Select(g => g.name)));
	}

	/// <summary>Hands the build's scene list and Build to the engine.</summary>
	public static void Host() {
		// The order fixes each scene's index. LoadLevel(string) finds a name with Array.IndexOf,
		// so a name missing here gives -1, and levels[-1] throws.
		Application.levels = new[] { "splash", "Main Menu", "primer nivel", "segundo nivel", "tercer nivel", "cuarto nivel",
			"nivel de telnovan", "sexto nivel", "septimo nivel", "octavo nivel", "noveno nivel", "decimo nivel",
			"onceavo nivel", "doceavo nivel", "nivel de telnovan two" };
		Application.build = Build;
	}

	public static void Frames(int count) {
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	/// <summary>The first script of type T in the running scene.</summary>
	public static T Find<T>() where T : Component {
		// Searches in scene order, inactive objects included. First throws
		// InvalidOperationException when no object has a T.
		return Engine.scene.Select(g => g.GetComponent<T>()).First(c => c != null);
	}

	public static GameObject Make(string name, string tag, float x, float y, float z) {
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static void Build(string name) {
		if (name == "splash")
			new GameObject("Splash").AddComponent<splashscreenmanager>();
		if (name == "Main Menu") {
			new GameObject("Menu").AddComponent<menumanager>();
			for (int n = 2; n <= 10; n++)
				new GameObject("LockedLevel" + n);
			new GameObject("Locks").AddComponent<lockmanager>();
			var high = new GameObject("HighScore");
			high.AddComponent<Text>();
			high.AddComponent<HighScoreManager>();
		}
		if (name == "primer nivel") {
			// The floor spans z 0 to 400 and tops out at y 0. The ball at y 0.4 overlaps it, since
			// |0.4 - (-0.5)| x 2 = 1.8 is under the summed heights of 2.
			Make("Suelo", "Floor", 0, -0.5f, 200).AddComponent<Collider>().size = new Vector3(10, 1, 400);
			var ball = Make("Ball", "ball", 0, 0.4f, 0);
			ball.AddComponent<Rigidbody>();
			ball.AddComponent<Collider>();
			ball.AddComponent<BallMovement>().anim = ball.AddComponent<Animator>();
			var terrain = Make("Terreno", "Floor", 0, -0.5f, 0);
			terrain.AddComponent<Collider>().size = new Vector3(10, 1, 20);
			// Inactive, so the engine neither runs nor collides it; the track's copies of it come
			// out active.
			terrain.SetActive(false);
			for (int z = 20; z <= 80; z += 20) {
				var block = Make("Bloque " + z, "Untagged", 0, 0.5f, z);
				var trigger = block.AddComponent<Collider>();
				trigger.isTrigger = true;
				trigger.size = new Vector3(10, 1, 1);
				var creator = block.AddComponent<enemycreator>();
				creator.esteobjeto = block;
				block.AddComponent<deleteobject>().esteobjeto = block;
				var track = block.AddComponent<newterrainmanager>();
				track.terrains = new[] { terrain };
				track.hoja = Make("hoja", "Untagged", 0, -0.5f, z + 30).transform;
				// Each block gets nine hidden obstacles and nine slot markers at x = i - 4, from
				// -4 to 4, placed 10 units past the block.
				for (int i = 0; i < slots.Length; i++) {
					var obstacle = Make("obstaculo " + slots[i], "enemy", 0, 0, 0);
					obstacle.AddComponent<Collider>();
					obstacle.SetActive(false);
					typeof(enemycreator).GetField("objeto" + slots[i]).SetValue(creator, obstacle);
					typeof(enemycreator).GetField("hoja" + slots[i]).SetValue(creator, Make("hoja" + slots[i], "Untagged", i - 4, 0.5f, z + 10).transform);
				}
			}
			var hud = new GameObject("Score");
			hud.AddComponent<Text>();
			hud.AddComponent<ScoreManager1>();
			new GameObject("GameOverMenu").AddComponent<GameOverMenu>();
		}
	}
}
