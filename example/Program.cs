// The start: plays the engine's part for the game scene. Builds it for the level named by the first
// argument (Level1 when none) on a 1280x720 screen, then reads standard input, one command a line,
// and runs frames at 60 a second:
//   a number           run that many seconds
//   Escape, P, Q, R, T, Y   press that key in the next frame
//   click X Y          left mouse button down at that screen point (y up from the bottom)
//   touch X Y          finger 0 touches down at, or moves to, that point, and stays down
//   lift               finger 0 lifts
//   hit NAME           the player and the first object of that name collide
// Every command but a number runs one frame. After each it prints what OnGUI drew in the last
// frame, the ads' state and the player's position.
using System;
using System.Globalization;
using MadLevelManager;
using UnityEngine;

static class Program {
	static void Main(string[] args) {
		Screen.width = 1280;
		Screen.height = 720;
		// The menu scene, which is not part of src/, keeps the player's language; here it is English.
		PlayerPrefs.SetInt("english", 1);
		MadLevel.currentLevelName = args.Length > 0 ? args[0] : "Level1";
		GameScene.Load();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float seconds;
			KeyCode key;
			if (word.Length == 0) {
				continue;
			} else if (float.TryParse(word[0], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				GameScene.Run(seconds);
			} else {
				if (word[0] == "click" && word.Length == 3) {
					Input.Click(Number(word[1]), Number(word[2]));
				} else if (word[0] == "touch" && word.Length == 3) {
					Input.SetTouch(0, Number(word[1]), Number(word[2]));
				} else if (word[0] == "lift") {
					Input.Lift(0);
				} else if (word[0] == "hit" && word.Length > 1) {
					if (!GameScene.Hit(string.Join(" ", word, 1, word.Length - 1))) Console.WriteLine("nothing of that name");
				} else if (Enum.TryParse(word[0], out key)) {
					Input.PressKey(key);
				} else {
					Console.WriteLine("unknown command: " + line);
					continue;
				}
				GameScene.Frame();
			}
			if (Application.requestedLevel == "MenuLevels") {
				Console.WriteLine("MenuLevels asked for: the game ends");
				return;
			}
			Show();
		}
	}

	static float Number(string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Show() {
		foreach (string item in GUI.drawn) {
			Console.WriteLine(item);
		}
		AdmobVNTIS banner = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
		AdmobVNTIS_Interstitial interstitial = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
		Console.WriteLine("banner " + (banner.isBannerShown ? "shown" : "hidden") + ", interstitial shown " + interstitial.timesShown
			+ " times" + (interstitial.isPrepared ? ", another prepared" : ""));
		Console.WriteLine("player at " + GameScene.Player.transform.position);
		Console.WriteLine();
	}
}
