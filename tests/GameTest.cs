using System.Collections.Generic;
using System.IO;
using MadLevelManager;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a clean state: no scene, the scripts' statics and PlayerPrefs reset.</summary>
public abstract class GameTest {
	// Screen points (y up from the bottom) inside the end screens' buttons on 1280x720.
	protected const float ButtonX = 600, TopButtonY = 420, MiddleButtonY = 320, BottomButtonY = 200;

	protected GameTest() {
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");
		PlayerPrefs.DeleteAll();
		Engine.ClearScene();
		Input.Lift(0);
		Engine.Frame();
		Time.time = 0;
		Screen.width = 1280;
		Screen.height = 720;
		Application.requestedLevel = null;
		MainGameController.gameOver = MainGameController.isLastLevel = false;
		MainGameController.countStars = MainGameController.countGoldCoins = MainGameController.countSilverCoins = 0;
		MainGameController.countClock = MainGameController.coinsAlreadyDropped = 0;
		MainGameController.isSound = 1;
		House.countCollectedPonies = 0;
		Timer.time = 0;
	}

	/// <summary>Loads the game scene for the level and runs its first frame.</summary>
	protected static MainGameController StartLevel(string level) {
		MadLevel.currentLevelName = level;
		PlayerPrefs.SetInt("english", 1);
		GameScene.Load();
		GameScene.Frame();
		return GameObject.Find("GameController").GetComponent<MainGameController>();
	}

	protected static void Frame() { GameScene.Frame(); }

	protected static void Press(KeyCode key) {
		Input.PressKey(key);
		GameScene.Frame();
	}

	protected static void Click(float x, float y) {
		Input.Click(x, y);
		GameScene.Frame();
	}

	protected static void Touch(float x, float y) {
		Input.SetTouch(0, x, y);
		GameScene.Frame();
	}

	protected static void Lift() {
		Input.Lift(0);
		GameScene.Frame();
	}

	/// <summary>Touches down and drags by (dx, dy) a frame.</summary>
	protected static void Drag(float dx, float dy, int frames) {
		for (int i = 0; i <= frames; i++) {
			Touch(300 + dx * i, 300 + dy * i);
		}
	}

	protected static List<GameObject> All(string name) {
		List<GameObject> found = new List<GameObject>();
		foreach (Transform t in Object.FindObjectsOfType(typeof(Transform))) {
			if (t.gameObject.name == name) found.Add(t.gameObject);
		}
		return found;
	}

	protected static string Label(string start) {
		return GUI.drawn.Find(item => item.StartsWith(start));
	}

	protected static AdmobVNTIS_Interstitial Interstitial() {
		return GameObject.Find("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial>();
	}
}
