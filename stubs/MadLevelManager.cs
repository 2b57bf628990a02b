// Stand-in for the level manager package (namespace MadLevelManager), which can't be had here: the
// level being played, the game's order of levels, and each level's properties and completion, kept
// in PlayerPrefs.
using UnityEngine;

namespace MadLevelManager {

	public static class MadLevel {
		/// <summary>The level being played; the level menu sets it.</summary>
		public static string currentLevelName;

		/// <summary>The scene that plays every level.</summary>
		public const string GameScene = "PonyGameScene2";

		/// <summary>Goes on to the next of Level1..Level30, loading the game scene.</summary>
		public static void LoadNext() {
			int next = int.Parse(currentLevelName.Substring("Level".Length)) + 1;
			if (next > 30) return;
			currentLevelName = "Level" + next;
			Application.LoadLevel(GameScene);
		}
	}

	public static class MadLevelProfile {
		public static bool IsPropertyEnabled(string level, string property) {
			return PlayerPrefs.GetInt(level + "/" + property) == 1;
		}

		public static void SetPropertyEnabled(string level, string property, bool enabled) {
			PlayerPrefs.SetInt(level + "/" + property, enabled ? 1 : 0);
		}

		public static void SetCompleted(string level, bool completed) {
			PlayerPrefs.SetInt(level + "/completed", completed ? 1 : 0);
		}

		public static void Save() {
			PlayerPrefs.Save();
		}
	}
}
