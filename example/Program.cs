// The start: plays the engine's part. Builds the game scene for the level named by the first
// argument (Level1 when none), or with `Scripts` the scene of the scripts outside it, on a 1280x720
// screen, then reads standard input, one command a line, and runs frames at 60 a second:
//   a number           run that many seconds
//   Escape, P, Q, R, T, Y   press that key in the next frame
//   click X Y          left mouse button down at that screen point (y up from the bottom)
//   touch X Y          finger 0 touches down at, or moves to, that point, and stays down
//   lift               finger 0 lifts
//   hit NAME           the player and the first object of that name collide (game scene)
//   mouse DX DY        the Mouse X and Mouse Y axes for the next frame
//   mousedown NAME     OnMouseDown to that object
//   collide A B        those two objects collide
// Every command but a number runs one frame. After each it prints what OnGUI drew in the last
// frame, the ads' state, the player's position, the sounds and the Horse; in the Scripts scene the
// mouse looks, the gun, the effects, the ads with the banner button's text, and the Bonus.
using System;
using System.Collections.Generic;
using System.Globalization;
using MadLevelManager;
using UnityEngine;

static class Program {
	static bool scripts;

	static void Main(string[] args) {
		Screen.width = 1280;
		Screen.height = 720;
		// The menu scene, which is not part of src/, keeps the player's language; here it is English.
		PlayerPrefs.SetInt("english", 1);
		scripts = args.Length > 0 && args[0] == "Scripts";
		if (scripts) {
			ScriptsScene.Load();
		} else {
			MadLevel.currentLevelName = args.Length > 0 ? args[0] : "Level1";
			GameScene.Load();
		}
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float seconds;
			KeyCode key;
			if (word.Length == 0) {
				continue;
			} else if (float.TryParse(word[0], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				GameScene.Run(seconds, Frame);
			} else {
				// In the engine a scene's scripts have their Start before its first input and collisions.
				if (word[0] == "hit" || word[0] == "mousedown" || word[0] == "collide") Engine.StartScripts();
				if (word[0] == "click" && word.Length == 3) {
					Input.Click(Number(word[1]), Number(word[2]));
				} else if (word[0] == "touch" && word.Length == 3) {
					Input.SetTouch(0, Number(word[1]), Number(word[2]));
				} else if (word[0] == "lift") {
					Input.Lift(0);
				} else if (word[0] == "hit" && word.Length > 1 && !scripts) {
					if (!GameScene.Hit(string.Join(" ", word, 1, word.Length - 1))) Console.WriteLine("nothing of that name");
				} else if (word[0] == "mouse" && word.Length == 3) {
					Input.SetAxis("Mouse X", Number(word[1]));
					Input.SetAxis("Mouse Y", Number(word[2]));
				} else if (word[0] == "mousedown" && word.Length > 1) {
					GameObject clicked = Find(string.Join(" ", word, 1, word.Length - 1));
					if (clicked != null) clicked.SendMessage("OnMouseDown");
				} else if (word[0] == "collide" && word.Length == 3) {
					GameObject a = Find(word[1]), b = a == null ? null : Find(word[2]);
					if (b != null) GameScene.Collide(a, b);
				} else if (Enum.TryParse(word[0], out key)) {
					Input.PressKey(key);
				} else {
					Console.WriteLine("unknown command: " + line);
					continue;
				}
				Frame();
			}
			if (Application.requestedLevel == "MenuLevels") {
				Console.WriteLine("MenuLevels asked for: the game ends");
				return;
			}
			Show();
		}
	}

	static void Frame() {
		if (scripts) {
			ScriptsScene.Frame();
		} else {
			GameScene.Frame();
		}
	}

	/// <summary>The active object of that name; says so when there is none.</summary>
	static GameObject Find(string name) {
		GameObject found = GameObject.Find(name);
		if (found == null) Console.WriteLine("nothing of that name");
		return found;
	}

	static float Number(string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Show() {
		foreach (string item in GUI.drawn) {
			Console.WriteLine(item);
		}
		if (scripts) {
			ShowScripts();
		} else {
			Console.WriteLine("player at " + GameScene.Player.transform.position);
			List<string> sounds = new List<string>();
			foreach (AudioSource source in UnityEngine.Object.FindObjectsOfType(typeof(AudioSource))) {
				if (source.isPlaying) sounds.Add(source.clip.name);
			}
			Console.WriteLine("sounds playing: " + (sounds.Count > 0 ? string.Join(", ", sounds) : "none"));
			Transform horse = GameScene.Player.transform.FindChild("Horse");
			Console.WriteLine("Horse at height " + horse.position.y.ToString("F2", CultureInfo.InvariantCulture) + ", plays "
				+ (Array.Find(GameScene.horseClips, horse.animation.IsPlaying) ?? "nothing"));
		}
		AdmobVNTIS banner = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
		AdmobVNTIS_Interstitial interstitial = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
		Console.WriteLine("banner " + (banner.isBannerShown ? "shown" : "hidden") + ", margins " + banner.margins.x + "/" + banner.margins.y
			+ ", rules " + (banner.rules.Length > 0 ? string.Join(" ", banner.rules) : "none") + ", interstitial shown " + interstitial.timesShown
			+ " times" + (interstitial.isPrepared ? ", another prepared" : "")
			+ (scripts ? ", button text " + (GameObject.Find("clickToShowBanner").guiText.text ?? "none") : ""));
		Console.WriteLine();
	}

	static void ShowScripts() {
		foreach (MouseLook look in UnityEngine.Object.FindObjectsOfType(typeof(MouseLook))) {
			Console.WriteLine(look.gameObject.name + " " + look.axes + " look at " + look.transform.localEulerAngles + (look.enabled ? ", on" : ", off"));
		}
		Console.WriteLine("muzzle flash " + (GameObject.Find("MuzzleParticles").particleSystem.isPlaying ? "playing" : "off")
			+ ", gun plays " + (GameObject.Find("PlayerColt").animation.IsPlaying("Fire") ? "Fire" : "nothing"));
		for (int i = 0; i < ScriptsScene.effects.Length; i++) {
			Material material = ScriptsScene.targets[i].blitMaterial;
			if (material == null) continue;
			Console.WriteLine(ScriptsScene.effects[i] + ": shader " + material.shader.name + (ScriptsScene.effects[i] == "Sepia" ? "" : ", _Angle "
				+ material.GetFloat("_Angle") + ", _Center " + material.GetVector("_Center") + ", _Radius " + material.GetVector("_Radius")));
		}
		Console.WriteLine("Bonus at " + GameObject.Find("Bonus").transform.position);
	}
}
