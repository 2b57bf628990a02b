// The game scene "PonyGameScene2", built in code as the engine would load it: the objects that the
// scripts of src/ find by name, tag and field, and the prefabs that MainGameController drops.
// Textures are blank placeholders with names; clips have lengths.
using MadLevelManager;
using UnityEngine;

public static class GameScene {
	public static GameObject Player { get; private set; }

	public static readonly string[] horseClips = { "Gallop", "Tarsus", "Trot", "Jump", "Start Eating", "Eating", "End Eating",
		"Attack", "Attack02", "Idle", "Rearing up (Attack01)", "Simple Idle" };

	/// <summary>Drops the scene there is and builds the game scene for MadLevel's level.</summary>
	public static void Load() {
		Engine.ClearScene();
		Application.requestedLevel = null;

		new GameObject("Timer").AddComponent<Timer>().guiStyleText = new GUIStyle();

		GameObject controlCamera = new GameObject("CNControlCamera");
		controlCamera.AddComponent<Camera>();
		GameObject joystick = new GameObject("MovementJoystick");
		joystick.transform.SetParent(controlCamera.transform);

		new GameObject("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
		new GameObject("AdmobVNTISObject").AddComponent<AdmobVNTIS>();
		new GameObject("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();

		GameObject terrain = new GameObject("Terrain");
		terrain.AddComponent<Collider>().bounds.size = new Vector3(200, 20, 200);
		new GameObject("House").AddComponent<House>();

		Player = new GameObject("PlayerSetup");
		Player.tag = "Player";
		Player.transform.position = new Vector3(100, 1, 100);
		GameObject horse = new GameObject("Horse");
		horse.transform.SetParent(Player.transform);
		horse.transform.position = Player.transform.position;
		Controller3DExample controller = Player.AddComponent<Controller3DExample>();
		controller.MovementJoystick = joystick.AddComponent<CNThrowableTouchpad>();
		controller._goPonyMom = horse;
		controller.jump = 2;
		controller.jumpRate = 1;
		controller.imageJump = new Texture { name = "imageJump" };
		AddClips(horse.AddComponent<Animation>());
		PlayerBonusWorker bonuses = Player.AddComponent<PlayerBonusWorker>();
		bonuses.auGold = Clip("auGold", 1);
		bonuses.auSilver = Clip("auSilver", 1);
		bonuses.auStar = Clip("auStar", 1);
		bonuses.auClock = Clip("auClock", 1);
		Player.AddComponent<AudioSource>();

		GameObject pony = Prefab("PonyChildren");
		pony.AddComponent<PonyChildrenMover>().auPony = Clip("auPony", 1);
		AddClips(pony.AddComponent<Animation>());
		pony.AddComponent<AudioSource>();

		MainGameController game = new GameObject("GameController").AddComponent<MainGameController>();
		game.gameObject.AddComponent<AudioSource>();
		for (int i = 1; i <= 6; i++) {
			game.list__font_music.Add(Clip("music" + i, 60));
		}
		game.goPonyChildren = pony;
		game.goStar = Bonus("GoldStar");
		game.goGoldCoin = Bonus("GoldCoin");
		game.goSilverCoin = Bonus("SilverCoin");
		game.goClock = Bonus("Clock");
		game.goTerrain = terrain;
		game.imageWin = new Texture { name = "imageWin" };
		game.imageLoose = new Texture { name = "imageLoose" };
		game.imagePause = new Texture { name = "imagePause" };
		game.guiStyleTextPony = new GUIStyle();
	}

	/// <summary>Runs one frame, then loads the game scene anew when the game asked for it.</summary>
	public static void Frame() {
		Engine.Frame();
		if (Application.requestedLevel == MadLevel.GameScene) Load();
	}

	/// <summary>Runs that many seconds of frames, of this scene or with the frame given.</summary>
	public static void Run(float seconds, System.Action frame = null) {
		int frames = (int)System.Math.Round(seconds / Time.deltaTime);
		for (int i = 0; i < frames; i++) {
			(frame ?? Frame)();
		}
	}

	/// <summary>The physics' part: the player and the first object of that name collide.</summary>
	public static bool Hit(string name) {
		GameObject other = GameObject.Find(name);
		if (other == null) return false;
		Collide(Player, other);
		return true;
	}

	/// <summary>OnCollisionEnter to both objects, each with the other.</summary>
	public static void Collide(GameObject a, GameObject b) {
		a.SendMessage("OnCollisionEnter", new Collision(b));
		b.SendMessage("OnCollisionEnter", new Collision(a));
	}

	static AudioClip Clip(string name, float length) {
		return new AudioClip { name = name, length = length };
	}

	static void AddClips(Animation animation) {
		foreach (string clip in horseClips) {
			animation.AddClip(clip, 1);
		}
	}

	/// <summary>An inactive object that is only copied.</summary>
	static GameObject Prefab(string name) {
		GameObject prefab = new GameObject(name);
		prefab.SetActive(false);
		return prefab;
	}

	static GameObject Bonus(string name) {
		GameObject bonus = Prefab(name);
		bonus.tag = "Bonus";
		bonus.AddComponent<BonusController>();
		bonus.AddComponent<Animator>();
		bonus.AddComponent<Light>();
		return bonus;
	}
}
