// Plays the Unity engine's part for the game's scripts: loads each level's objects, runs frames
// and passes typed input to them.
using System;
using System.Linq;
using UnityEngine;

class Program {

	/// <summary>
	/// Name of the level whose objects are loaded; LoadAskedLevel compares it with
	/// Application.loadedLevelName to notice a LoadLevel call.
	/// </summary>
	static string level;
	static MonoBehaviour[] objects;

	// The levels' objects, as their scenes would hold them.
	static MonoBehaviour[] Build (string level) {
		switch (level) {
		case "Menu":
			return new MonoBehaviour[] { new GameManager { guiskin = new GUISkin () }, new MenuButton { name = "SKINS" }, new MenuButton { name = "PLAY" } };
		case "SkinSelection":
			// Index order matters: 0 default, 1 green, 2 purple, 3 orange. All four eggs share
			// this one array.
			var skins = new[] { "default", "green", "purple", "orange" }.Select (n => new Texture { name = n }).ToArray ();
			return new[] { "HuevoKinoko", "HuevoNaranja", "HuevoVioleta", "HuevoVerde" }
				.Select (n => (MonoBehaviour)new SeleccionDeSkin { name = n, skins = skins }).Append (new BackButton { name = "Back" }).ToArray ();
		case "InGame":
			return new MonoBehaviour[] { new GameScript { guiskin = new GUISkin (), necesaryTouches = 3, sizeFont = 10, posicionX = 2, posicionY = 2 } };
		default: // EndGame
			return new MonoBehaviour[] { new BackButton { name = "Back" } };
		}
	}

	static void LoadAskedLevel () {
		// Without a new level the objects keep their state and get no second Start. A LoadLevel
		// made during a frame takes effect only here, after that frame.
		if (level == Application.loadedLevelName)
			return;
		level = Application.loadedLevelName;
		objects = Build (level);
		foreach (var o in objects)
			o.SendMessage ("Start");
		Console.WriteLine ("Level " + level);
	}

	static void Main () {
		Application.LoadLevel ("Menu");
		LoadAskedLevel ();
		string line;
		while (!Application.isQuitting && (line = Console.ReadLine ()) != null) {
			// The count of 2 keeps the rest whole: "press Yes" gives "Yes", while "esc" gives a
			// null argument.
			string[] command = line.Split (' ', 2);
			string argument = command.Length > 1 ? command[1] : null;
			switch (command[0]) {
			case "click":
				foreach (var o in objects.Where (o => o.name == argument))
					o.SendMessage ("Click");
				break;
			case "esc": Input.keys.Add (KeyCode.Escape); break;
			case "tap": Input.touches.Add (new Touch { phase = TouchPhase.Began }); break;
			case "hold": Input.touches.Add (new Touch { phase = TouchPhase.Stationary }); break;
			case "press": GUI.pressed = argument; break;
			case "": break;
			default:
				Console.WriteLine ("Commands: click NAME, esc, tap, hold, press TEXT, or an empty line");
				// An unknown command runs no frame, so the game does not advance.
				continue;
			}
			// Every Update runs before any OnGUI, making one frame.
			foreach (var o in objects)
				o.SendMessage ("Update");
			foreach (var o in objects)
				o.SendMessage ("OnGUI");
			// Input lasts one frame: a "hold" must be typed again to stay held.
			Input.keys.Clear ();
			Input.touches.Clear ();
			GUI.pressed = null;
			LoadAskedLevel ();
			// In InGame, objects[0] is the GameScript. A null mainTexture gives null through ?.
			// and adds nothing to the text.
			string texture = level == "InGame" ? ", texture: " + objects[0].transform.renderer.material.mainTexture?.name : "";
			Console.WriteLine ("[" + level + "] skin: " + SeleccionDeSkin.SelectedSkinName + texture);
		}
		if (Application.isQuitting)
			Console.WriteLine ("The game quit.");
	}
}
