/*
 * Drives the game's scripts straight through the engine's static members, with no scene or console
 * loop. Each test sets Input keys, touches or GUI.pressed, runs frames, then asserts on the
 * scripts' fields, Application.loadedLevelName, PlayerPrefs or the drawn lines. Frame redirects
 * Console output, so the drawn text can be searched.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The engine's state is static, so each test starts it anew.
public class GameTests {

	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before each one. Clearing
	/// PlayerPrefs keeps one test's saved skin out of the next.
	/// </summary>
	public GameTests () {
		Application.loadedLevelName = null;
		Application.isQuitting = false;
		Input.keys.Clear ();
		Input.touches.Clear ();
		GUI.pressed = null;
		PlayerPrefs.DeleteAll ();
		SeleccionDeSkin.SelectedSkin = null;
		SeleccionDeSkin.SelectedSkinName = null;
	}

	// One frame, Update then OnGUI; returns what was drawn.
	static string Frame (MonoBehaviour script) {
		var drawn = new StringWriter ();
		Console.SetOut (drawn);
		script.SendMessage ("Update");
		script.SendMessage ("OnGUI");
		// A press counts for one frame only, as in the host loop.
		GUI.pressed = null;
		return drawn.ToString ();
	}

	[Theory]
	[InlineData ("SKINS", "SkinSelection")]
	[InlineData ("PLAY", "InGame")]
	[InlineData ("Play", null)]
	public void MenuButtonLoadsTheLevelItsNameStandsFor (string name, string level) {
		new MenuButton { name = name }.SendMessage ("Click");
		Assert.Equal (level, Application.loadedLevelName);
	}

	[Fact]
	public void BackButtonLoadsTheMenu () {
		new BackButton ().SendMessage ("Click");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("HuevoNaranja", 3, "ORANGE")]
	[InlineData ("HuevoVerde", 1, "GREEN")]
	[InlineData ("HuevoVioleta", 2, "PURPLE")]
	public void ClickingAnEggSelectsSavesAndNamesItsSkin (string egg, int index, string skinName) {
		// Distinct instances let Assert.Same tell which index was chosen.
		var skins = new Texture[] { new Texture (), new Texture (), new Texture (), new Texture () };
		var eggs = new[] { "HuevoKinoko", "HuevoNaranja", "HuevoVioleta", "HuevoVerde", "Huevo" }
			.Select (n => new SeleccionDeSkin { name = n, skins = skins }).ToArray ();
		// With nothing saved, GetInt returns 0, so Start is expected to pick index 0.
		eggs[0].SendMessage ("Start");
		Assert.Same (skins[0], SeleccionDeSkin.SelectedSkin);
		Assert.Equal ("DEFAULT", SeleccionDeSkin.SelectedSkinName);

		eggs.First (e => e.name == egg).SendMessage ("Click");
		Assert.Same (skins[index], SeleccionDeSkin.SelectedSkin);
		Assert.Equal (index, PlayerPrefs.GetInt ("SelectedSkin"));
		Assert.Equal (skinName, SeleccionDeSkin.SelectedSkinName);

		// After the static selection is cleared, Start on another egg must restore it from
		// PlayerPrefs.
		SeleccionDeSkin.SelectedSkin = null;
		SeleccionDeSkin.SelectedSkinName = null;
		eggs[1].SendMessage ("Start");
		Assert.Same (skins[index], SeleccionDeSkin.SelectedSkin);
		Assert.Equal (skinName, SeleccionDeSkin.SelectedSkinName);

		// "Huevo" is not one of the four egg names, so this click is expected to change nothing.
		eggs[4].SendMessage ("Click");
		Assert.Equal (index, PlayerPrefs.GetInt ("SelectedSkin"));
		Assert.Equal (skinName, SeleccionDeSkin.SelectedSkinName);
	}

	[Theory]
	[InlineData (typeof (GameManager))]
	[InlineData (typeof (GameScript))]
	public void EscapeOpensTheQuitDialogWhereNoClosesItAndYesQuits (Type type) {
		// dynamic reaches guiskin and QuitGameDialogue on both types, which share no base beyond
		// MonoBehaviour.
		dynamic script = Activator.CreateInstance (type);
		script.guiskin = new GUISkin ();
		Input.keys.Add (KeyCode.Escape);
		string drawn = Frame (script);
		Input.keys.Clear ();
		Assert.True (script.QuitGameDialogue);
		Assert.DoesNotContain ("Label", drawn);

		GUI.pressed = "No";
		Frame (script);
		Assert.False (script.QuitGameDialogue);
		Assert.False (Application.isQuitting);

		// Update opens the dialog before OnGUI draws it, so Yes can be pressed in this same frame.
		Input.keys.Add (KeyCode.Escape);
		GUI.pressed = "Yes";
		Frame (script);
		Assert.True (Application.isQuitting);
	}

	[Fact]
	public void TapsCountDownToTheEndOfTheGame () {
		SeleccionDeSkin.SelectedSkin = new Texture ();
		var game = new GameScript { guiskin = new GUISkin (), necesaryTouches = 2, sizeFont = 10, posicionX = 2, posicionY = 2 };
		game.SendMessage ("Start");
		Assert.Same (SeleccionDeSkin.SelectedSkin, game.transform.renderer.material.mainTexture);

		Input.touches.Add (new Touch { phase = TouchPhase.Began });
		string drawn = Frame (game);
		Assert.Equal (1, game.necesaryTouches);
		Assert.Contains (") 1 fontSize 80", drawn);

		// A Stationary touch is a held finger and must not count.
		Input.touches[0] = new Touch { phase = TouchPhase.Stationary };
		Frame (game);
		Assert.Equal (1, game.necesaryTouches);
		Assert.Null (Application.loadedLevelName);

		Input.touches[0] = new Touch { phase = TouchPhase.Began };
		Frame (game);
		Assert.Equal ("EndGame", Application.loadedLevelName);
	}

	[Fact]
	public void ACountThatStartsAtZeroEndsTheGameAtTheFirstUpdate () {
		// necesaryTouches defaults to 0, and no guiskin is needed for Update.
		new GameScript ().SendMessage ("Update");
		Assert.Equal ("EndGame", Application.loadedLevelName);
	}
}
