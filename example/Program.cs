// The start: does the engine's part for the selection screen on the engine stand-in. It builds the
// screen's objects as the engine's scene would, runs its frames and delivers the taps that it reads,
// one command a line, from standard input.
using System;
using System.Globalization;
using UnityEngine;

public static class Example {
	const string Commands = "commands: pref KEY VALUE | tap NAME | wait SECONDS | look";

	// Viewport places (bottom left corners) of SelectMe's GUITextures. The tappable ones don't overlap;
	// the store panels rest below the screen, one screen under the places that DestroyTheText opens.
	static readonly (string name, float x, float y)[] Textures = {
		("unlockDinos", 0.4f, 0.88f), ("NextButton", 0.88f, 0.45f), ("PrevButton", 0.05f, 0.45f),
		("ContinueBtn", 0.6f, 0.05f), ("Back", 0.02f, 0.9f), ("TotalScoreTexture", 0.8f, 0.9f),
		("Select", 0.2f, 0.05f), ("Selected", 0.4f, 0.2f), ("NotEnoufghCoins", 0.4f, 0.3f),
		("Dino2Coins", 0.4f, 0.15f), ("Dino3Coins", 0.4f, 0.15f), ("Dino4Coins", 0.4f, 0.15f),
		("Dino5Coins", 0.4f, 0.15f), ("SelectDino", 0f, 0.78f), ("HomeStore", 0.05f, -0.2f),
		("NoAdds", 0.1f, -0.7f), ("UnlockCrocs", 0.4f, -0.7f), ("UnlockCnL", 0.7f, -0.7f),
		("Buy1", 0.125f, -0.88f), ("Buy2", 0.425f, -0.88f), ("Buy3", 0.725f, -0.88f),
		("TitleStore", 0.3f, -0.7f)
	};

	/// <summary>
	/// Builds the selection screen on a screen of that size; its first frame opens it.
	/// </summary>
	public static SelectMe Build (int width, int height) {
		Engine.Reset("SelectMe");
		Screen.width = width;
		Screen.height = height;
		Engine.SceneLoaded = Loaded;
		SelectMe screen = new GameObject("SelectMe").AddComponent<SelectMe>();
		foreach (var (name, x, y) in Textures) {
			Set(screen, name, Place(name, new Vector2(x, y)).AddComponent<GUITexture>());
		}
		Set(screen, "TotalScoreText", Place("TotalScoreText", new Vector2(0.82f, 0.92f)).AddComponent<GUIText>());
		// The creatures wait off to the right, are seen in the middle and leave to the left.
		for (int i = 1; i <= 5; i++) {
			GameObject dino = Place("dino" + i, new Vector3(12, 0, 0));
			Set(screen, "dino" + i, dino);
			Set(screen, "dinoanim" + i, dino.AddComponent<Animation>().gameObject);
			Set(screen, i < 4 ? "dino" + i + "pos" : "dinopos" + i, new Vector3(0, 0, 0));
			Set(screen, "dino" + i + "outpos", new Vector3(-12, 0, 0));
		}
		GameObject camera = new GameObject("MainCamera");
		camera.tag = "MainCamera";
		Set(screen, "MyCamera", camera.AddComponent<Camera>());
		return screen;
	}

	static GameObject Place (string name, Vector3 position) {
		GameObject made = new GameObject(name);
		made.transform.position = position;
		return made;
	}

	static void Set (SelectMe screen, string field, object value) {
		typeof(SelectMe).GetField(field).SetValue(screen, value);
	}

	// The Loading scene is built here; the other scenes belong to the rest of the game.
	static void Loaded (string scene) {
		Console.WriteLine("scene " + scene);
		if (scene == "Loading") {
			new GameObject("Loading").AddComponent<Loading>();
		}
	}

	/// <summary>
	/// Taps the centre of the named texture for one frame; answers why not where it can't.
	/// </summary>
	public static string Tap (string name) {
		foreach (GameObject made in Engine.Objects) {
			GUITexture texture = made.GetComponent<GUITexture>();
			if (made.name == name && texture != null) {
				Rect rect = texture.GetScreenRect();
				float x = rect.x + rect.width / 2, y = rect.y + rect.height / 2;
				if (x < 0 || y < 0 || x >= Screen.width || y >= Screen.height) {
					return name + " is off the screen";
				}
				Engine.Tap(x, y);
				Engine.Frame();
				return null;
			}
		}
		return "no texture " + name + " on the screen";
	}

	static void Look () {
		Console.WriteLine("scene " + Engine.ActiveScene);
		foreach (GameObject made in Engine.Objects) {
			GUITexture texture = made.GetComponent<GUITexture>();
			GUIText text = made.GetComponent<GUIText>();
			if (texture != null) {
				Rect r = texture.GetScreenRect();
				Console.WriteLine($"{made.name} {(texture.isActiveAndEnabled ? "shown" : "hidden")} at {r.x:0.#},{r.y:0.#} size {r.width:0.#}x{r.height:0.#}");
			} else if (text != null) {
				Console.WriteLine($"coins {text.text} font size {text.fontSize}");
			} else if (made.GetComponent<Animation>() != null) {
				Vector3 p = made.transform.position;
				Console.WriteLine($"{made.name} at {p.x:0.##},{p.y:0.##},{p.z:0.##}");
			}
		}
		Console.WriteLine("SelectedCroc " + SelectMe.SelectedCroc + ", LevelToGo " + Loading.LevelToGo);
	}

	public static int Main (string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		int width = 1280, height = 800;
		string[] size = args.Length > 0 ? args[0].Split('x') : null;
		if (size != null && (size.Length != 2 || !int.TryParse(size[0], out width) || !int.TryParse(size[1], out height))) {
			Console.Error.WriteLine("usage: dotnet run --project example [WIDTHxHEIGHT] < commands");
			return 2;
		}
		Build(width, height);
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 3 && words[0] == "pref" && int.TryParse(words[2], out int value)) {
				PlayerPrefs.SetInt(words[1], value);
			} else if (words.Length == 2 && words[0] == "tap") {
				Console.WriteLine(Tap(words[1]) ?? "tapped " + words[1]);
			} else if (words.Length == 2 && words[0] == "wait" && double.TryParse(words[1], out double seconds)) {
				Engine.Run(seconds);
			} else if (words.Length == 1 && words[0] == "look") {
				Look();
			} else {
				Console.WriteLine(Commands);
			}
		}
		return 0;
	}
}
