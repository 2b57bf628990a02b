/*
 * Drives whole levels frame by frame and checks a level's course against three things: what the
 * scene holds, what GUI.drawn lists and what PlayerPrefs stores. Each test starts from the state
 * the GameTest constructor resets and loads a level with StartLevel. It then feeds keys, clicks
 * and time through the helpers and GameScene.Run, Hit and Frame. Tests that depend on stored
 * failure counts, stars or the sound flag write those PlayerPrefs keys before StartLevel, so the
 * values are in place when the scene loads.
 */
using MadLevelManager;
using UnityEngine;
using Xunit;

/// <summary>The level's course: start, HUD, win, loss, pause and keys, drops, the last level, music, score.</summary>
public class LevelTests : GameTest {
	[Fact]
	public void StartLevelPlacesTargetsInsideMarginsAndStartsTheCountdown() {
		// Level7 asks for two ponies, one gold coin and one star; the ranges below bound where
		// they may be placed.
		StartLevel("Level7");
		Assert.Equal(2, All("PonyChildren(Clone)").Count);
		foreach (GameObject pony in All("PonyChildren(Clone)")) {
			Vector3 p = pony.transform.position;
			Assert.InRange(p.x, 40, 160);
			Assert.InRange(p.z, 40, 160);
			Assert.Equal(40, p.y);
		}
		Assert.InRange(All("GoldStar(Clone)")[0].transform.position.x, 50, 150);
		Assert.InRange(All("GoldCoin(Clone)")[0].transform.position.z, 30, 170);
		// StartLevel has already run one frame of 1/60 s, so the 50-second countdown sits just
		// under 50.
		Assert.InRange(Timer.time, 49.9f, 50);
		Assert.Contains("You have 50 sec.", Label("Level7 Found"));
		Assert.True(GameObject.Find("AdmobVNTISObject").GetComponent<AdmobVNTIS>().isBannerShown);
	}

	[Fact]
	public void BonusSecondsFollowTheStoredFailureCount() {
		// Each pair is a stored failure count and its expected bonus seconds, taken at both edges
		// of each band. 4 failures add nothing, 5 to 9 add 5, 10 to 13 add 10, 14 and 15 add 18,
		// 16 to 19 add 24 and 20 adds 60, so 14 failures read as 60 + 18 = 78 seconds.
		int[,] bands = { { 4, 0 }, { 5, 5 }, { 9, 5 }, { 10, 10 }, { 13, 10 }, { 14, 18 }, { 15, 18 }, { 16, 24 }, { 19, 24 }, { 20, 60 } };
		for (int i = 0; i < bands.GetLength(0); i++) {
			PlayerPrefs.SetInt("Level1", bands[i, 0]);
			StartLevel("Level1");
			Assert.Contains("You have " + (60 + bands[i, 1]) + " sec.", Label("Level1 Found"));
		}
	}

	[Fact]
	public void Level23And29TurnOffTheBonusItemsAnimatorAndLight() {
		// Level22 is the control case: its coin keeps both animator and light, while the ponies
		// stay active in all three levels.
		foreach (string level in new[] { "Level23", "Level29", "Level22" }) {
			StartLevel(level);
			GameObject coin = All("GoldCoin(Clone)")[0];
			Assert.Equal(level == "Level22", coin.GetComponent<Animator>().enabled);
			Assert.Equal(level == "Level22", coin.GetComponent<Light>().enabled);
			Assert.True(All("PonyChildren(Clone)").TrueForAll(p => p.activeSelf));
		}
	}

	[Fact]
	public void HudShowsTargetsInTheChosenLanguageAndTheCountdown() {
		StartLevel("Level7");
		Assert.Contains("Ponies Found: 0 of 2", GUI.drawn);
		Assert.Contains("Gold Coins: 0 of 1", GUI.drawn);
		Assert.Contains("Stars: 0 of 1", GUI.drawn);
		Assert.Contains("Silver Coins: 0", GUI.drawn);
		// The countdown is the first thing drawn; ten seconds later it reads 39 and the Level7
		// start message is gone.
		Assert.Equal("49", GUI.drawn[0]);
		GameScene.Run(10);
		Assert.Null(Label("Level7"));
		Assert.Equal("39", GUI.drawn[0]);

		StartLevel("Level1");
		// StartLevel has just written english = 1, so the flag is cleared afterwards and the scene
		// loaded again. The Russian HUD then shows only the pony line.
		PlayerPrefs.SetInt("english", 0);
		GameScene.Load();
		Frame();
		Assert.Contains("Найдено: 0пони из 1", GUI.drawn);
		Assert.Null(Label("Золотых"));
		Assert.Null(Label("Звезд"));
		Assert.NotNull(Label("Level1 Найди"));
	}

	[Fact]
	public void WinShowsTheWinScreenAndTheNextLevelButtonLoadsIt() {
		StartLevel("Level1");
		// Level1 has a single pony, so bringing it to the house completes the level.
		GameScene.Hit("PonyChildren(Clone)");
		GameScene.Hit("House");
		Frame();
		Assert.Contains("imageWin", GUI.drawn);
		Assert.Equal(1, Interstitial().timesShown);
		Assert.True(Interstitial().isPrepared);
		Assert.Equal(1, PlayerPrefs.GetInt("Level1/completed"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level1/star"));
		// GUI.Button counts y from the top, so the click at y 420 lands at 720 - 420 = 300, on the
		// win screen's top button, which loads Level2.
		Click(ButtonX, TopButtonY);
		Assert.Equal("Level2", MadLevel.currentLevelName);
		Frame();
		Assert.Contains("Ponies Found: 0 of 2", GUI.drawn);
	}

	[Fact]
	public void CompletionIsSavedOnAWinOnlyAndOnlyTheFirstTime() {
		StartLevel("Level1");
		// 61 seconds outlast the 60-second countdown, so this run is a loss.
		GameScene.Run(61);
		Assert.Equal(0, PlayerPrefs.GetInt("Level1/completed"));

		// A star already stored for Level1 makes this win a repeat, which must leave the completed
		// mark at 0.
		PlayerPrefs.SetInt("Level1/star", 1);
		StartLevel("Level1");
		GameScene.Hit("PonyChildren(Clone)");
		GameScene.Hit("House");
		Frame();
		Assert.Contains("imageWin", GUI.drawn);
		Assert.Equal(0, PlayerPrefs.GetInt("Level1/completed"));
	}

	[Fact]
	public void LossShowsTheLoseScreenAndCountsTheFailureOnce() {
		StartLevel("Level1");
		// 59 seconds leave the countdown running; two more end it.
		GameScene.Run(59);
		Assert.DoesNotContain("imageLoose", GUI.drawn);
		GameScene.Run(2);
		Assert.Contains("imageLoose", GUI.drawn);
		Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
		Assert.Equal(1, Interstitial().timesShown);
		// Five more seconds on the lose screen must neither count the failure again nor show the
		// ad again.
		GameScene.Run(5);
		Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
		Assert.Equal(1, Interstitial().timesShown);

		// y 320 becomes 720 - 320 = 400 from the top, the middle button, which restarts the level.
		// The bottom one, at 720 - 200 = 520, leads to the level menu.
		Click(ButtonX, MiddleButtonY);
		Frame();
		Assert.False(MainGameController.gameOver);
		Assert.DoesNotContain("imageLoose", GUI.drawn);
		GameScene.Run(61);
		Click(ButtonX, BottomButtonY);
		Assert.Equal("MenuLevels", Application.requestedLevel);
	}

	[Fact]
	public void EscapePausesAndTContinues() {
		StartLevel("Level1");
		Press(KeyCode.Escape);
		Assert.Contains("imagePause", GUI.drawn);
		// While paused, the control camera is gone and the timer holds still through a whole
		// second of frames.
		Assert.Null(GameObject.Find("CNControlCamera"));
		float paused = Timer.time;
		GameScene.Run(1);
		Assert.Equal(paused, Timer.time);
		Press(KeyCode.T);
		Assert.DoesNotContain("imagePause", GUI.drawn);
		Assert.NotNull(GameObject.Find("CNControlCamera"));
		Frame();
		Assert.True(Timer.time < paused);
		Press(KeyCode.Y);
		Assert.Equal("MenuLevels", Application.requestedLevel);
	}

	[Fact]
	public void PauseSavesNothingQStopsAndSavesWithNoEndScreenAndROnlyWhenRestartIsSet() {
		MainGameController game = StartLevel("Level1");
		MainGameController.countSilverCoins = 3;
		Press(KeyCode.Escape);
		// Pausing alone leaves the silver coins unsaved. Q saves them and ends play without
		// drawing any end or pause screen.
		Assert.Equal(0, PlayerPrefs.GetInt("countSilverCoins"));
		Press(KeyCode.T);
		Press(KeyCode.Q);
		Assert.True(MainGameController.gameOver);
		Assert.Equal(3, PlayerPrefs.GetInt("countSilverCoins"));
		Assert.DoesNotContain("imageWin", GUI.drawn);
		Assert.DoesNotContain("imageLoose", GUI.drawn);
		Assert.DoesNotContain("imagePause", GUI.drawn);

		// R does nothing while the private restart field is false, so the same controller
		// survives. Once reflection sets the field, R reloads and a new controller takes its
		// place.
		Press(KeyCode.R);
		Assert.Same(game, GameObject.Find("GameController").GetComponent<MainGameController>());
		typeof(MainGameController).GetField("restart", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(game, true);
		Press(KeyCode.R);
		Assert.NotSame(game, GameObject.Find("GameController").GetComponent<MainGameController>());
	}

	[Fact]
	public void SilverCoinsDropEveryThreeSecondsAndClocksEvery35To44() {
		StartLevel("Level1");
		Assert.Single(All("SilverCoin(Clone)"));
		Assert.Single(All("Clock(Clone)"));
		// Level1 starts with one silver coin and one clock; 3.1 seconds are enough for one more
		// coin.
		GameScene.Run(3.1f);
		Assert.Equal(2, All("SilverCoin(Clone)").Count);
		// At 34.8 seconds no second clock has dropped; by 44.8 one has, within the 35 to 44 second
		// spacing.
		GameScene.Run(31.7f);
		Assert.Single(All("Clock(Clone)"));
		GameScene.Run(10);
		Assert.Equal(2, All("Clock(Clone)").Count);
	}

	[Fact]
	public void SilverCoinDropsStopAt25And5OnTheLastLevel() {
		StartLevel("Level1");
		// Starting at 23 drops leaves room for two before 25: ten seconds bring the starting coin
		// plus two, three in all.
		MainGameController.coinsAlreadyDropped = 23;
		GameScene.Run(10);
		Assert.Equal(3, All("SilverCoin(Clone)").Count);
		GameScene.Hit("SilverCoin(Clone)");
		GameScene.Run(3);
		Assert.Equal(3, All("SilverCoin(Clone)").Count);

		StartLevel("Level30");
		// On Level30, 13 seconds allow drops at 3, 6, 9 and 12 seconds; with the starting coin
		// that reaches the cap of five.
		GameScene.Run(13);
		Assert.Equal(5, All("SilverCoin(Clone)").Count);
	}

	[Fact]
	public void LastLevelRefillsTheTerrainAndShowsInterstitialsByPonyCount() {
		StartLevel("Level30");
		// Level30 starts with no gold-coin target, and the terrain is filled during the first
		// second.
		Assert.Contains("Gold Coins: 0 of 0", GUI.drawn);
		GameScene.Run(1);
		Assert.Equal(26, All("PonyChildren(Clone)").Count);
		Assert.Equal(11, All("GoldCoin(Clone)").Count);
		Assert.Equal(6, All("GoldStar(Clone)").Count);
		GameScene.Hit("GoldCoin(Clone)");
		Assert.Equal(10, MainGameController.lastlevelOnTerrainGoldCoins);

		// With the counters lowered, 34 more seconds add 20 ponies, from 26 to 46, while coins
		// stay at 10 and stars at 6.
		MainGameController.lastlevelOnTerrainPonies = 6;
		MainGameController.lastlevelOnTerrainStars = 3;
		GameScene.Run(34);
		Assert.Equal(46, All("PonyChildren(Clone)").Count);
		Assert.Equal(10, All("GoldCoin(Clone)").Count);
		Assert.Equal(6, All("GoldStar(Clone)").Count);

		// An interstitial is expected at 18 collected ponies, with no win screen, and one more
		// before the count reaches 42.
		int shown = Interstitial().timesShown;
		House.countCollectedPonies = 18;
		Frame();
		Assert.Equal(shown + 1, Interstitial().timesShown);
		Assert.DoesNotContain("imageWin", GUI.drawn);
		for (House.countCollectedPonies = 19; House.countCollectedPonies < 42; House.countCollectedPonies++) {
			Frame();
		}
		Assert.Equal(shown + 2, Interstitial().timesShown);
	}

	[Fact]
	public void MusicPlaysARandomTrackAndAnotherWhenItEnds() {
		PlayerPrefs.SetInt("isSound", 1);
		StartLevel("Level1");
		AudioSource music = GameObject.Find("GameController").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Contains(music.clip.name, new[] { "music1", "music2" });
		// Music still playing after 60.5 seconds stands for a new track started after the first
		// one ended.
		GameScene.Run(60.5f);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void ScoreAddsUpAndIsSavedWithTheSilverCoins() {
		MainGameController game = StartLevel("Level1");
		// The score of 5 + 3 = 8 is saved together with the one silver coin when Q ends play.
		game.AddScore(5);
		game.AddScore(3);
		GameScene.Hit("SilverCoin(Clone)");
		Press(KeyCode.Q);
		Assert.Equal(8, PlayerPrefs.GetInt("score"));
		Assert.Equal(1, PlayerPrefs.GetInt("countSilverCoins"));
	}
}
