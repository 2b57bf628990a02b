/*
 * Runs one round of a level-based collecting game. On scene start it reads saved progress from
 * PlayerPrefs, picks the level from MadLevel's current level name, spawns ponies, stars and gold
 * coins at random spots on the terrain, and starts a countdown that gets longer the more often
 * this level has been lost. Each frame Update checks the timer and the collected counts for a loss
 * or a win, drops silver coins and clocks on a schedule, runs Level30's timed waves and ads, keeps
 * music playing and handles keys. Win, loss and pause all freeze the timer and disable the
 * control-camera object, and OnGUI then draws the matching panel with invisible buttons, along
 * with the counters and instructions. Static counters are shared with other scripts, and Start
 * must reset them because they outlive a scene load.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainGameController : MonoBehaviour {
	/// <summary>
	/// Static so other scripts can read it. Start resets it to false because static values survive
	/// loading a scene. It is true during win, loss and pause, which also suspends the win/loss
	/// test in Update.
	/// </summary>
	public static bool gameOver;
	private bool restart;
	/// <summary>
	/// Loaded from PlayerPrefs in Start and written back in SaveGame, so it carries over between
	/// levels.
	/// </summary>
	private int score;
	public GUIText scoreText; 
	
	/// <summary>
	/// Prefabs cloned onto the terrain; the size of goTerrain's collider bounds defines the spawn
	/// area for every drop method below.
	/// </summary>
	public GameObject goPonyChildren;
	public GameObject goStar;
	public GameObject goGoldCoin;
	public GameObject goSilverCoin;
	public GameObject goClock;
	public GameObject goTerrain;
	
	/// <summary>
	/// Scene objects looked up by name in Start. The Timer object must exist before DefineLevel
	/// runs, because DefineLevelTimer starts its Timer component.
	/// </summary>
	private GameObject goStartTimer;
	private GameObject goCNControlCamera; //joystyck
	private GameObject goPlayerSetup;

	/// <summary>
	/// Holds "win", "loose", "pause" or empty. OnGUI picks the panel from it, and SaveGame records
	/// level completion only for "win".
	/// </summary>
	private string endGameType;
	/// <summary>
	/// Per-level goals set in DefineLevel. A goal that a level does not set stays 0, and the win
	/// test in Update then needs the matching counter to be exactly 0 as well.
	/// </summary>
	private int targetCountCollectedPonies;
	private int targetCountStars;
	private int targetCountGoldCoins;
	
	/// <summary>
	/// Collected counts, public and static so other scripts can raise them. Stars and gold coins
	/// restart at 0 each level, while silver coins are loaded from PlayerPrefs and saved back, so
	/// they accumulate across levels.
	/// </summary>
	public static int countStars;
	public static int countGoldCoins;
	public static int countSilverCoins;
	public static int countClock;
	
	public bool english;
	/// <summary>
	/// 1 means music on. Start sets it to 1 only when the saved pref is 1; otherwise it keeps its
	/// current static value.
	/// </summary>
	public static int isSound = 1;

	//Music
	public List<AudioClip> list__font_music = new List<AudioClip>();
	
	//drop bonus
	private float nextDropCoin;
	/// <summary>
	/// Both drop times start at 0, so the first silver coin and the first clock fall on the very
	/// first frame.
	/// </summary>
	private float nextDropClock;

	//level 30 logic
	public static int coinsAlreadyDropped;
	/// <summary>
	/// Counts of items dropped by LastLevelWorker on Level30; Start zeroes them for each scene.
	/// </summary>
	public static int lastlevelOnTerrainPonies;
	public static int lastlevelOnTerrainGoldCoins;
	public static int lastlevelOnTerrainStars;
	public static int lastlevelOnTerrainClock;
	/// <summary>
	/// Measured in levelTime, not Time.time. Starting at 0.5 puts Level30's first wave half a
	/// second into the level.
	/// </summary>
	private float lastLevelNextDrop = 0.5f;
	/// <summary>
	/// Set by DefineLevel only for Level30. It disables the normal win test, lowers the silver coin
	/// cap and shows the gold and star counters even though their targets are 0.
	/// </summary>
	public static bool isLastLevel;
	
	//instructions
	private float timeShowInstructions;
	/// <summary>
	/// The instructions stay visible until timeShowInstructions, which Start sets ten seconds
	/// ahead.
	/// </summary>
	private bool showInstructions = true;
	/// <summary>
	/// Tracks whether a clip was started. Update clears it once the AudioSource stops, which makes
	/// the next frame start a new random clip.
	/// </summary>
	private bool isAudioPlayNow = false;
	
	//complex logic
	private int countCurrentLevelUnsuccess = 0;
	
	//AD
	private AdmobVNTIS_Interstitial admobInterstital;	
	private AdmobVNTIS admobBanner;
	/// <summary>
	/// Collected-pony count at which Level30 next shows an interstitial. It starts at 18 and moves
	/// up by 15 to 23 each time it fires.
	/// </summary>
	private int lastLevelNextInterstitalShow = 18;
	
	///measurement
	float levelTime = 0;
	
	//GUI
	public Texture imageWin;
	/// <summary>
	/// Panel art that OnGUI draws for win, loss and pause.
	/// </summary>
	public Texture imageLoose;
	public Texture imagePause;
	public GUIStyle guiStyleTextPony;
	/// <summary>
	/// Filled by DefineLevel; Update empties both strings once the ten seconds have passed.
	/// </summary>
	string instructionsRU;
	string instructionsEN;
	
	/// <summary>
	/// Resets the shared static state, reads saved progress, starts music and ads, then builds the
	/// level.
	/// </summary>
	void Start ()
	{
		MainGameController.gameOver = false;
		MainGameController.isLastLevel = false;
		goStartTimer = GameObject.Find("Timer");
		goCNControlCamera = GameObject.Find("CNControlCamera");
		goPlayerSetup = GameObject.Find ("PlayerSetup"); 
		
		countSilverCoins = PlayerPrefs.GetInt("countSilverCoins");
		score = PlayerPrefs.GetInt("score");  

		// Only a stored 1 switches the text to English; otherwise the inspector value of english
		// is kept.
		if(PlayerPrefs.GetInt("english")==1)
		{
			english = true;
		}
		showInstructions = true;
		timeShowInstructions = Time.time + 10f; //min 10sec
		// Cleared here because static values persist from the previous scene; countSilverCoins is
		// loaded instead so it keeps its running total.
		countStars = countGoldCoins = 0;
		coinsAlreadyDropped = 0;
		
		//Start play music with random music
		if(PlayerPrefs.GetInt("isSound")==1)
		{
			isSound = 1;
			// Random.Range with ints excludes the upper bound, so this picks clip 0 or 1.
			audio.clip = list__font_music[Random.Range(0,2)];
			audio.Play();   //since we set Loop to true, the music plays non stop
			isAudioPlayNow = true;
		}
		
		// Failure count for this level, keyed by the level name; GetInt yields 0 when nothing has
		// been stored yet.
		countCurrentLevelUnsuccess = PlayerPrefs.GetInt(MadLevelManager.MadLevel.currentLevelName); 
		
		//AD
		admobInterstital = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
		// Both ad objects are found by name and cast. If either object is absent from the scene,
		// Find returns null and Start throws before DefineLevel runs.
		admobBanner = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
		admobBanner.showBanner();
		
		//level30
		MainGameController.lastlevelOnTerrainPonies = 0;
		MainGameController.lastlevelOnTerrainGoldCoins = 0;
		MainGameController.lastlevelOnTerrainStars = 0;
		MainGameController.lastlevelOnTerrainClock = 0;
		
		// DefineLevel comes last because it needs goStartTimer and countCurrentLevelUnsuccess,
		// which are both set above.
		DefineLevel();
	}
	
	void Update ()
	{
		// Grows only while this component updates, so it measures time since the level began
		// rather than since the app started. LastLevelWorker schedules its waves from it.
		levelTime = levelTime + Time.deltaTime;
		
		//Game over logic
		if(MainGameController.gameOver == false)
		{
			// The loss test comes first in an else-if, so a frame that both runs out of time and
			// meets every goal counts as a loss. Timer.time is a static field of the Timer script.
			if(Timer.time < 0f)
			{
				ControlStopGameGameOver();
				// Set after ControlStopGameGameOver. SaveGame reacts only to "win", so this order
				// does not affect saving. The increment below means the fifth stored loss gives +5
				// s on the next try, via DefineLevelTimer.
				endGameType = "loose";
				countCurrentLevelUnsuccess = countCurrentLevelUnsuccess+1;
				PlayerPrefs.SetInt(MadLevelManager.MadLevel.currentLevelName, countCurrentLevelUnsuccess); 
				PlayerPrefs.Save();
				
				admobInterstital.showInterstitialImmediately();
				admobInterstital.prepareInterstitial();
				
			}else if(House.countCollectedPonies == targetCountCollectedPonies && targetCountGoldCoins == countGoldCoins && targetCountStars == countStars && !MainGameController.isLastLevel)
			{
			     // All three counters must equal their targets exactly, and Level30 never wins
			     // here. endGameType is set before ControlStopGameGameOver so that SaveGame sees
			     // "win" and marks the level completed.
			     endGameType = "win";
					
				 admobInterstital.showInterstitialImmediately();
				 admobInterstital.prepareInterstitial();
				
				 ControlStopGameGameOver(); 
			}
		}
	
		// Silver coin drops are capped per scene: 25 on normal levels, 5 on the last level.
		int maxCoinsCanDrop = 25;
		if(isLastLevel)
		{
			maxCoinsCanDrop = 5;
		}

		//drop coins each 3 sec
		if((Time.time > nextDropCoin) && (MainGameController.coinsAlreadyDropped < maxCoinsCanDrop))
		{
			// Repeats every 3 s until the cap is reached, so 25 coins take about 75 s. The 0.05
			// margins keep coins out of the outer 5% of each terrain edge.
			nextDropCoin = Time.time + 3;
			GenerateAndDropGameobjectOnTerrain(goSilverCoin, 0.05f, 0.05f, 0.05f, 0.05f);
			MainGameController.coinsAlreadyDropped = MainGameController.coinsAlreadyDropped+1;
		}
		//Drop clockes each 40sec
		if(Time.time > nextDropClock)
		{
			// The integer Range gives 35 to 44 s between clocks. Clocks use the fixed 15% inset
			// spawn.
			nextDropClock = Time.time + Random.Range(35,45);
			GenerateAndDropGameobjectOnTerrain(goClock, true);
		}
		
		//Instructions
		if(showInstructions && Time.time > timeShowInstructions)
		{
			// After ten seconds the instruction label is hidden and both texts are dropped.
			showInstructions = false;
			instructionsEN = instructionsRU = string.Empty;
		}
		
		//Level 30 logic
		if(MainGameController.isLastLevel)
		{
			// Not gated by gameOver, so Level30's waves and ads continue after the round has
			// ended.
			LastLevelWorker();
		}
		
		//Music logic
		if(MainGameController.isSound == 1)
		{
			if(!isAudioPlayNow)
			{
				// Picks an index from 0 to 5, so the list must hold at least six clips here; Start
				// picks only from the first two.
				audio.clip = list__font_music[Random.Range(0,6)];
				audio.Play();   //since we set Loop to true, the music plays non stop
				isAudioPlayNow = true;
			}
		}
		// When a clip ends or is stopped, the flag resets and, with sound on, the next frame
		// starts another random clip.
		if(!audio.isPlaying)
		{
			isAudioPlayNow = false;
		}
		
		
		//Control 
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape pauses the round: gameOver is set and the pause panel appears. T or the
			// panel's top button resumes play.
			ControlPause();
		}
		
		if(restart)
		{
			if(Input.GetKeyDown(KeyCode.R))
			{
				ControlRestart();
			}
		}
		// Q ends the round and saves without touching endGameType, so whatever panel endGameType
		// already selects stays on screen. T resumes and Y returns to the menu.
		if(Input.GetKeyDown(KeyCode.Q))
		{
			ControlStopGameGameOver();
		}
		if(Input.GetKeyDown(KeyCode.T))
		{
			ControlContiniueGame();
		}
		if(Input.GetKeyDown(KeyCode.Y))
		{
			ControlGoToMainMenu();
		}
	}
	
	/// <summary>
	/// UpdateScore has no body, so only the field changes. The new total reaches PlayerPrefs when
	/// SaveGame runs.
	/// </summary>
	public void AddScore(int newScoreValue)
	{
		score += newScoreValue;
		UpdateScore();
	}
	
	void UpdateScore()
	{
	}
	
	/// <summary>
	/// Shared end step for a win, a loss and the Q key: it freezes the timer, disables the
	/// control-camera object and saves. Callers set endGameType themselves, and must do so before
	/// this call when SaveGame needs to see it.
	/// </summary>
	public void ControlStopGameGameOver()
	{
		MainGameController.gameOver = true;
		goStartTimer.GetComponent<Timer>().ChangeTimerState(false);
		goCNControlCamera.SetActive(false);
		SaveGame();
	}
	
	/// <summary>
	/// Reverses ControlStopGameGameOver or ControlPause. Clearing endGameType removes the OnGUI
	/// panel, and the win/loss test in Update runs again.
	/// </summary>
	private void ControlContiniueGame()
	{
		MainGameController.gameOver = false;
		goStartTimer.GetComponent<Timer>().ChangeTimerState(true);
		goCNControlCamera.SetActive(true);
		endGameType = string.Empty;
	}
	
	/// <summary>
	/// Silver coins and score are saved at every end, win or not. On a win, the level's "star"
	/// property and completed flag are set only the first time, so replays do not save the profile
	/// again.
	/// </summary>
	void SaveGame()
	{
		PlayerPrefs.SetInt("countSilverCoins",countSilverCoins);  
		PlayerPrefs.SetInt("score",score);  
		PlayerPrefs.Save();
		if(endGameType == "win")
		{
			
			string curentLvlName = MadLevelManager.MadLevel.currentLevelName;
			if(MadLevelManager.MadLevelProfile.IsPropertyEnabled(curentLvlName, "star") ==  false)
			{
				MadLevelManager.MadLevelProfile.SetPropertyEnabled(curentLvlName, "star", true);
				MadLevelManager.MadLevelProfile.SetCompleted(curentLvlName, true);
				MadLevelManager.MadLevelProfile.Save();
			}
		}
	}
	
	/// <summary>
	/// Loads the scene by name, which creates a fresh controller; its Start then resets the static
	/// state.
	/// </summary>
	void ControlRestart()
	{
		Application.LoadLevel("PonyGameScene2");
	}
	
	void ControlGoToMainMenu()
	{
		Application.LoadLevel("MenuLevels");
	}
	
	/// <summary>
	/// Unlike ControlStopGameGameOver, this does not save.
	/// </summary>
	void ControlPause()
	{
		MainGameController.gameOver = true;
		endGameType = "pause";
		goStartTimer.GetComponent<Timer>().ChangeTimerState(false);
		goCNControlCamera.SetActive(false);
	}
	
	/// <summary>
	/// Level30's scheduler: interstitials keyed to the number of collected ponies, and item waves
	/// timed by levelTime.
	/// </summary>
	void LastLevelWorker()
	{
		// The count must equal the threshold exactly. The threshold moves up at once, so the ad
		// fires on one frame only; for example, 18 becomes a value from 33 to 41.
		if(House.countCollectedPonies == lastLevelNextInterstitalShow)
		{
				lastLevelNextInterstitalShow += Random.Range(15,24);
				AdmobVNTIS_Interstitial admo = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
				admo.showInterstitialImmediately();
				admobInterstital.prepareInterstitial();
		}
		// Each wave schedules the next one 25 to 34 s of level time later.
		if(levelTime > lastLevelNextDrop)
		{
			lastLevelNextDrop = levelTime + Random.Range(25,35);
			
			//Drop pnies
			if(lastlevelOnTerrainPonies < 7)
			{
				// The < 7 test is checked once, before the do-while, which then runs until the
				// counter passes 25. Starting from 0 that drops 26 ponies and leaves the counter
				// at 26, so later waves add no ponies unless other code lowers it below 7.
				do
				{
					lastlevelOnTerrainPonies = lastlevelOnTerrainPonies + 1;
					GenerateAndDropGameobjectOnTerrain(goPonyChildren, true);
				}while(lastlevelOnTerrainPonies <= 25);
			}
			
			//Drop gold coins
			if(lastlevelOnTerrainGoldCoins < 4)
			{
				// Same pattern: starting from 0, 11 gold coins drop and the counter is left at 11.
				do
				{
					lastlevelOnTerrainGoldCoins = lastlevelOnTerrainGoldCoins + 1;
					GenerateAndDropGameobjectOnTerrain(goGoldCoin, true);
				}while(lastlevelOnTerrainGoldCoins <= 10);
			}
			//Drop stars
			if(lastlevelOnTerrainStars < 3)
			{
				// Starting from 0, 6 stars drop and the counter is left at 6.
				do
				{
					lastlevelOnTerrainStars = lastlevelOnTerrainStars + 1;
					GenerateAndDropGameobjectOnTerrain(goStar, true);
				}while(lastlevelOnTerrainStars <= 5);
			}
		}
		}
	
	/// <summary>
	/// Immediate-mode GUI, redrawn every frame. The panel texture covers the middle 60% of the
	/// screen width. The buttons have empty labels and GUIStyle.none, so they act as click areas
	/// over the art. Their widths use Screen.height, as do the x positions of the HUD labels.
	/// </summary>
	void OnGUI()
	{
		if(endGameType == "win")
		{
			GUI.DrawTexture(new Rect(Screen.width*0.2f, 0, Screen.width*0.6f, Screen.height), imageWin);
			// Win panel: the top area loads the next level, the middle one restarts and the bottom
			// one returns to the menu.
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.37f, Screen.height*0.37f, Screen.height*0.12f), string.Empty, GUIStyle.none)) 
			{
				MadLevelManager.MadLevel.LoadNext();
			}
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.52f, Screen.height*0.37f, Screen.height*0.12f), string.Empty, GUIStyle.none)) 
			{
				ControlRestart();
			}
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.66f, Screen.height*0.37f, Screen.height*0.12f), string.Empty, GUIStyle.none)) 
			{
				ControlGoToMainMenu();
			}
		}
		else if(endGameType == "loose")
		{
			// The loss panel uses the same middle and bottom areas as the win panel, but has no
			// next-level button.
			GUI.DrawTexture(new Rect(Screen.width*0.2f, 0, Screen.width*0.6f, Screen.height), imageLoose);
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.52f, Screen.height*0.37f, Screen.height*0.12f), string.Empty, GUIStyle.none)) 
			{
				ControlRestart();
			}
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.66f, Screen.height*0.37f, Screen.height*0.12f), string.Empty, GUIStyle.none)) 
			{
				ControlGoToMainMenu();
			}
		}else if(endGameType == "pause")
		{
			// Pause panel: the top area resumes, the middle one restarts and the bottom one goes
			// to the menu.
			GUI.DrawTexture(new Rect(Screen.width*0.2f, 0, Screen.width*0.6f, Screen.height), imagePause);
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.37f, Screen.height*0.37f, Screen.height*0.12f), string.Empty, GUIStyle.none)) 
			{
				ControlContiniueGame();
			}
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.52f, Screen.height*0.37f, Screen.height*0.12f), string.Empty, GUIStyle.none)) 
			{
				ControlRestart();
			}
			if (GUI.Button(new Rect(Screen.width*0.39f, Screen.height*0.66f, Screen.height*0.37f, Screen.height*0.12f), string.Empty, GUIStyle.none)) 
			{
				ControlGoToMainMenu();
			}
		}
		
		//ponies logic
		if(english)
		{
			// HUD rows sit at multiples of 6% of the screen height: ponies on row 1, gold coins on
			// row 2, stars on row 3.
			GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f, 100, 30), "Ponies Found: " + House.countCollectedPonies + " of " + targetCountCollectedPonies, guiStyleTextPony); 
		}else
		{
			GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f, 100, 30), "Найдено: " + House.countCollectedPonies + "пони из " + targetCountCollectedPonies, guiStyleTextPony); 
		}
		
		//Gold coins
		if( targetCountGoldCoins != 0 || MainGameController.isLastLevel )
		{
			// Shown only when the level has a gold goal, or on Level30, where the target stays 0
			// and the label shows "of 0".
			if(english)
			{
				GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f*2f, 100, 30), "Gold Coins: " + MainGameController.countGoldCoins + " of " + targetCountGoldCoins, guiStyleTextPony); 
			}else
			{
				GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f*2f, 100, 30), "Золотых монет: " + MainGameController.countGoldCoins + " из " + targetCountGoldCoins, guiStyleTextPony); 
			}
		}
		
		//stars
		if( targetCountStars != 0 || MainGameController.isLastLevel)
		{
			if(english)
			{
				GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f*3f, 100, 30), "Stars: " + MainGameController.countStars + " of " + targetCountStars, guiStyleTextPony); 
			}else
			{
				GUI.Label(new Rect(Screen.height*0.1f, Screen.height*0.06f*3f, 100, 30), "Звезд: " + MainGameController.countStars + " из " + targetCountStars, guiStyleTextPony); 
			}
		}

		//silver
		if(english)
		{
			// Always shown. The total includes coins from earlier levels because it is loaded from
			// PlayerPrefs.
			GUI.Label(new Rect(Screen.height*0.6f, Screen.height*0.02f, 100, 30), "Silver Coins: " + MainGameController.countSilverCoins, guiStyleTextPony); 
		}else
		{
			GUI.Label(new Rect(Screen.height*0.6f, Screen.height*0.02f, 100, 30), "Серебряных монет: " + MainGameController.countSilverCoins, guiStyleTextPony); 
		}
		
		if(showInstructions)
		{
			if(english)
			{
			   GUI.Label(new Rect(Screen.height*0.6f, Screen.height*0.06f*2f, Screen.height*0.5f, Screen.height*0.5f), instructionsEN,  guiStyleTextPony); 
			}else
			{
			   GUI.Label(new Rect(Screen.height*0.6f, Screen.height*0.06f*2f, Screen.height*0.5f, Screen.height*0.5f), instructionsRU,  guiStyleTextPony); 
			}
		}
	}
	/// <summary>
	/// Adds seconds based on this level's stored failure count and starts the Timer with the
	/// result: 0–4 failures add 0, 5–9 add 5, 10–13 add 10, 14–15 add 18, 16–19 add 24, and 20 or
	/// more add 60. For example, Level10's 35 s with 12 failures gives 45 s. The ranges don't
	/// overlap, so at most one bonus applies.
	/// </summary>
	int DefineLevelTimer(int _inTime)
	{
	   // 5 to 9 count increase on 5
	   if(	countCurrentLevelUnsuccess>=5 && countCurrentLevelUnsuccess<=9)
	   {
			_inTime = _inTime+5;
	   }
	   if(countCurrentLevelUnsuccess>=10 && countCurrentLevelUnsuccess<=13)
	   {
			_inTime = _inTime+10;	
	   }
	   if(countCurrentLevelUnsuccess>= 14 && countCurrentLevelUnsuccess<=15)
	   {
			_inTime = _inTime+18;	
	   }
	   if(countCurrentLevelUnsuccess>= 16 && countCurrentLevelUnsuccess<=19)
	   {
			_inTime = _inTime+24;
	   }
	   // more 20 = 60
	   if(countCurrentLevelUnsuccess>= 20)
	   {
			_inTime = _inTime+60;
	   }
		
		
		// Because the timer is started here, every level branch that calls this method also starts
		// the countdown.
		goStartTimer.GetComponent<Timer>().StartTimer(true, _inTime);
		return _inTime;
	}
	/// <summary>
	/// Compares the level name with Level1 to Level30. Each branch sets the goals, spawns that many
	/// items, starts the timer and builds both instruction texts with the final seconds. Goals a
	/// branch does not set stay 0. A name that matches no branch spawns nothing and starts no
	/// timer.
	/// </summary>
	void DefineLevel()
	{
		if(MadLevelManager.MadLevel.currentLevelName == "Level1")
		{
			targetCountCollectedPonies = 1;
			// The four margins are fractions of the terrain size trimmed from the right, left, far
			// and near edges. With 0.3 on each side, ponies land in the middle 40% of each axis.
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			int timer = DefineLevelTimer(60);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 1 пони. \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 1 pony \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level2")
		{
			targetCountCollectedPonies = 2;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			int timer = DefineLevelTimer(90);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 2 пони. \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 2 ponies \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level3")
		{
			targetCountCollectedPonies = 2;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			int timer = DefineLevelTimer(90);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 2 пони. \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 2 ponies \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level4")
		{
			targetCountCollectedPonies = 1;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			int timer = DefineLevelTimer(70);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 1 пони.\n Собери 1 звезду \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 1 pony \n Collect 1 star \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level5")
		{
			targetCountCollectedPonies = 2;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			int timer = DefineLevelTimer(90);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 2 пони.\n Собери 1 звезду \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 2 ponies \n Collect 1 star \n You have "+timer.ToString()+" sec.";
		}else if(MadLevelManager.MadLevel.currentLevelName == "Level6")
		{
			targetCountCollectedPonies = 2;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.3f, 0.3f, 0.3f, 0.3f);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			int timer = DefineLevelTimer(90);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 2 пони.\n Собери 2 звезды \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 2 ponies \n Collect 2 stars \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level7")
		{
			targetCountCollectedPonies = 2;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			targetCountGoldCoins = 1;
			// This overload ignores the true value and places coins in the 15% inset area, which
			// is the middle 70% of each axis.
			GenMulti(goGoldCoin, targetCountGoldCoins, true); //center
			int timer = DefineLevelTimer(50);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 2 пони.\n Собери 1 звезду и 1 золотую монету \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 2 ponies \n Collect 1 star and 1 gold coin \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level8")
		{
			targetCountCollectedPonies = 3;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			targetCountGoldCoins = 1;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			int timer = DefineLevelTimer(50);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 3 пони.\n Собери 1 звезду и 1 золотую монету \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 3 ponies \n Collect 1 star and 1 gold coin \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level9")
		{
			targetCountCollectedPonies = 3;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.25f, 0.25f, 0.25f, 0.25f);
			
			targetCountGoldCoins = 1;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			int timer = DefineLevelTimer(50);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 3 пони.\n Собери 2 звезды и 1 золотую монету \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 3 ponies \n Collect 2 stars and 1 gold coin \n You have "+timer.ToString()+" sec.";
		}
		
		else if(MadLevelManager.MadLevel.currentLevelName == "Level10")
		{
			targetCountCollectedPonies = 3;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			int timer = DefineLevelTimer(35);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 3 пони.\n Собери 2 звезды и 2 золотых монеты \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 3 ponies \n Collect 2 stars and 2 gold coins \n You have "+timer.ToString()+" sec.";
		}
		
		else if(MadLevelManager.MadLevel.currentLevelName == "Level11")
		{
			targetCountCollectedPonies = 5;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.15f, 0.15f, 0.15f, 0.15f);
			int timer = DefineLevelTimer(35);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 5 пони. \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 5 ponies  \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level12")
		{
			targetCountCollectedPonies = 5;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.2f, 0.2f, 0.2f, 0.2f);
			
			int timer = DefineLevelTimer(35);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 5 пони.\n Собери 1 звезду  \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 5 ponies \n Collect 1 stars  \n You have "+timer.ToString()+" sec.";
		}
		
		else if(MadLevelManager.MadLevel.currentLevelName == "Level13")
		{
			targetCountCollectedPonies = 5;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountStars = 1;
			GenMulti(goStar, targetCountStars, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountGoldCoins = 1;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			int timer = DefineLevelTimer(38);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 5 пони.\n Собери 1 звезду и 1 золотую монету  \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 5 ponies \n Collect 1 star 1 gold coin \n You have "+timer.ToString()+" sec.";
		}
		
		else if(MadLevelManager.MadLevel.currentLevelName == "Level14")
		{
			targetCountCollectedPonies = 5;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.2f, 0.2f, 0.2f, 0.2f);
			
			targetCountGoldCoins = 1;
			GenMulti(goGoldCoin, targetCountGoldCoins, true);
			int timer = DefineLevelTimer(35);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 5 пони.\n Собери 2 звезды и 1 золотую монету  \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 5 ponies \n Collect 2 stars 1 gold coin \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level15")
		{
			targetCountCollectedPonies = 5;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			int timer = DefineLevelTimer(40);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 5 пони.\n Собери 2 звезды и 2 золотых монеты  \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 5 ponies \n Collect 2 stars 2 gold coins \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level16")
		{
			targetCountCollectedPonies = 6;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountStars = 2;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			int timer = DefineLevelTimer(40);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 6 пони.\n Собери 2 звезды и 2 золотых монеты  \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 6 ponies \n Collect 2 stars 2 gold coins \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level17")
		{
			targetCountCollectedPonies = 6;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			int timer = DefineLevelTimer(40);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 6 пони.\n Собери 3 звезды и 2 золотых монеты  \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 6 ponies \n Collect 3 stars 2 gold coins \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level18")
		{
			targetCountCollectedPonies = 6;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountStars = 3;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			
			targetCountGoldCoins = 3;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			int timer = DefineLevelTimer(45);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 6 пони.\n Собери 3 звезды и 3 золотых монеты  \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 6 ponies \n Collect 3 stars 3 gold coins \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level19")
		{
			targetCountCollectedPonies = 10;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.15f, 0.15f, 0.15f, 0.15f);
			
			int timer = DefineLevelTimer(45);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 10 пони.\n  У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 10 ponies \n  You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level20")
		{
			targetCountCollectedPonies = 11;
			// Uneven margins: x falls between 10% and 90% of the width, z between 10% and 85% of
			// the depth, because "up" trims the far z edge.
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.1f, 0.1f, 0.15f, 0.1f);
			
			int timer = DefineLevelTimer(45);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 11 пони.\n  У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 11 ponies \n  You have "+timer.ToString()+" sec.";
		}
		
		else if(MadLevelManager.MadLevel.currentLevelName == "Level21")
		{
			// There is no pony goal, so the win test also needs the collected-pony count to be 0
			// while all 20 stars are taken.
			targetCountStars = 20;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			 
			int timer   = DefineLevelTimer(70);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Собери 20 звезд  \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Collect 20 stars  \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level22")
		{
			targetCountGoldCoins = 20;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			 
			int timer   = DefineLevelTimer(70);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Собери 20 золотых монет  \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Collect 20 gold coins  \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level23")
		{
			targetCountStars = 20;
			GenMulti(goStar, targetCountStars, 0.15f, 0.15f, 0.15f, 0.15f);
			 
			targetCountGoldCoins = 20;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			
			int timer   = DefineLevelTimer(140);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Собери 20 золотых монет \n и 20 звезд  \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Collect 20 gold coins \n and 20 stars \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level24")
		{
			targetCountCollectedPonies = 15;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.1f, 0.1f, 0.15f, 0.1f);
			
			int timer = DefineLevelTimer(50);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 15 пони.\n  У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 15 ponies \n  You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level25")
		{
			targetCountCollectedPonies = 15;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountStars = 5;
			GenMulti(goStar, targetCountStars, 0.1f, 0.1f, 0.15f, 0.1f);
			
			int timer = DefineLevelTimer(65);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 15 пони.\n и 5 звезд  \n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 15 ponies \n and 5 stars \n You have "+timer.ToString()+" sec.";
		}
		
		else if(MadLevelManager.MadLevel.currentLevelName == "Level26")
		{
			targetCountCollectedPonies = 15;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountStars = 5;
			GenMulti(goStar, targetCountStars, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			int timer = DefineLevelTimer(70);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 15 пони.\n 5 звезд и 2 золотых монеты\n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 15 ponies \n 5 stars and 2 gold coins \n You have "+timer.ToString()+" sec.";
		}
		
		else if(MadLevelManager.MadLevel.currentLevelName == "Level27")
		{
			targetCountCollectedPonies = 17;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountStars = 5;
			GenMulti(goStar, targetCountStars, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			int timer = DefineLevelTimer(70);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 17 пони.\n 5 звезд и 2 золотых монеты\n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 17 ponies \n 5 stars and 2 gold coins \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level28")
		{
			targetCountCollectedPonies = 20;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountStars = 5;
			GenMulti(goStar, targetCountStars, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountGoldCoins = 2;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.15f, 0.15f, 0.15f, 0.15f);
			int timer = DefineLevelTimer(75);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 20 пони.\n 5 звезд и 2 золотых монеты\n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 20 ponies \n 5 stars and 2 gold coins \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level29")
		{
			targetCountCollectedPonies = 20;
			GenMulti(goPonyChildren, targetCountCollectedPonies, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountStars = 10;
			GenMulti(goStar, targetCountStars, 0.1f, 0.1f, 0.15f, 0.1f);
			
			targetCountGoldCoins = 10;
			GenMulti(goGoldCoin, targetCountGoldCoins, 0.1f, 0.1f, 0.15f, 0.1f);
			
			int timer = DefineLevelTimer(90);
			instructionsRU = MadLevelManager.MadLevel.currentLevelName + " Найди и приведи домой \n 20 пони.\n 10 звезд и 10 золотых монеты\n У тебя есть "+timer.ToString()+" сек.";
			instructionsEN = MadLevelManager.MadLevel.currentLevelName + " Found and take home \n 20 ponies \n 10 stars and 10 gold coins \n You have "+timer.ToString()+" sec.";
		}
		else if(MadLevelManager.MadLevel.currentLevelName == "Level30")
		{
			// No goals are set here: isLastLevel disables the normal win, and LastLevelWorker
			// supplies the items. The timer gets 20 s plus the failure bonus, and the instruction
			// texts leave out the level name and the seconds.
			MainGameController.isLastLevel = true;
			int timer = DefineLevelTimer(20);
			instructionsRU = "Это последний супер уровень! \n Приведи как можно больше пони домой!";
			instructionsEN = "This is last SUPER level. \n Take home ponies \n as more as you can!";
		}
		
	}
	
	
	
	
	
	/// <summary>
	/// The three overloads call the matching GenerateAndDropGameobjectOnTerrain overload _count
	/// times, so a count of 0 or less spawns nothing. The withBorder value is not read.
	/// </summary>
	void GenMulti(GameObject _go, int _count)
	{
		for(int i = 1; i <= _count; i++)
		{
			GenerateAndDropGameobjectOnTerrain(_go);
		}
	}
	void GenMulti(GameObject _go, int _count, bool withBorder)
	{
		for(int i = 1; i <= _count; i++)
		{
			GenerateAndDropGameobjectOnTerrain(_go, true);
		}
	}
	void GenMulti(GameObject _go, int _count, float right, float left, float up, float down)
	{
		for(int i = 1; i <= _count; i++)
		{
			GenerateAndDropGameobjectOnTerrain(_go, right, left, up, down);
		}
	}
	/// <summary>
	/// Picks x and z from 0 up to the terrain collider's size, and y at twice its height, with no
	/// rotation. These values are used as world coordinates, so they line up with the terrain only
	/// if it starts at the world origin.
	/// </summary>
	void GenerateAndDropGameobjectOnTerrain(GameObject _goWhichWillBeDropped)
	{
		GameObject createObject = (GameObject)Instantiate(_goWhichWillBeDropped, new Vector3(Random.Range(0, goTerrain.collider.bounds.size.x), goTerrain.collider.bounds.size.y*2, Random.Range(0, goTerrain.collider.bounds.size.z)), Quaternion.identity);
		TurnOff(createObject);
		createObject.SetActive(true);
	}
	
	/// <summary>
	/// Like the first overload but narrowed by the margins: x runs from size.x*left to
	/// size.x*(1-right) and z from size.z*down to size.z*(1-up), with a random yaw of 0 to 359
	/// degrees. For example, size.x 200 with left 0.1 and right 0.15 gives x from 20 to 170.
	/// </summary>
	void GenerateAndDropGameobjectOnTerrain(GameObject _goWhichWillBeDropped, float right, float left, float up, float down)
	{
		GameObject createObject = (GameObject)Instantiate(_goWhichWillBeDropped, new Vector3(Random.Range(goTerrain.collider.bounds.size.x*left, goTerrain.collider.bounds.size.x-goTerrain.collider.bounds.size.x*right), 
																							 goTerrain.collider.bounds.size.y*2,
																							 Random.Range(goTerrain.collider.bounds.size.z*down, goTerrain.collider.bounds.size.z-goTerrain.collider.bounds.size.z*up))
																							  ,Quaternion.Euler(0,Random.Range(0,360),0));
		// TurnOff runs before SetActive(true), so the clone is adjusted before it is activated.
		TurnOff(createObject);
		createObject.SetActive(true);
	}
	/// <summary>
	/// Uses a fixed 15% inset on all four sides with a random yaw; isCentered only selects this
	/// overload.
	/// </summary>
	void GenerateAndDropGameobjectOnTerrain(GameObject _goWhichWillBeDropped, bool isCentered)
	{
		GameObject createObject = (GameObject)Instantiate(_goWhichWillBeDropped, new Vector3(Random.Range(goTerrain.collider.bounds.size.x*0.15f, goTerrain.collider.bounds.size.x-goTerrain.collider.bounds.size.x*0.15f), 
																							 goTerrain.collider.bounds.size.y*2,
																							 Random.Range(goTerrain.collider.bounds.size.z*0.15f, goTerrain.collider.bounds.size.z-goTerrain.collider.bounds.size.z*0.15f))
																							  /*створит в центре*/,Quaternion.Euler(0,Random.Range(0,360),0));
		TurnOff(createObject);
		createObject.SetActive(true);
	}
	
	/// <summary>
	/// On Level23 and Level29, which spawn many items, objects tagged "Bonus" have their Animator
	/// and Light turned off. Both components must exist on such prefabs, or GetComponent returns
	/// null and setting enabled throws.
	/// </summary>
	void TurnOff(GameObject _goWhichWillBeDropped)
	{
		if(MadLevelManager.MadLevel.currentLevelName == "Level23" || MadLevelManager.MadLevel.currentLevelName == "Level29")
		{
			if(_goWhichWillBeDropped.tag == "Bonus")
			{
				_goWhichWillBeDropped.GetComponent<Animator>().enabled = false;
				
				_goWhichWillBeDropped.GetComponent<Light>().enabled = false;
			}
		}
		
	}
	
}
