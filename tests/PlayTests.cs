/*
 * Checks play on the terrain: bonus pickups, ponies that follow the player, the house that counts
 * them, the player's joystick moves and jumps, and the touchpads behind them. Collisions come from
 * GameScene.Hit and Collide, and touches come from the Touch, Drag and Lift helpers. Each of those
 * helpers runs one frame, so a Drag of n frames touches n + 1 times, starting at (300, 300).
 */
using UnityEngine;
using Xunit;

/// <summary>Play on the terrain: pickups, ponies, the house, the player's moves and the touchpad.</summary>
public class PlayTests : GameTest {
	[Fact]
	public void PickingUpBonusesRaisesTheirCountersPlaysTheirSoundAndDestroysThem() {
		StartLevel("Level7");
		// Every pickup plays on the player's one AudioSource, so its clip names the last sound
		// played.
		AudioSource sound = GameScene.Player.GetComponent<AudioSource>();
		GameScene.Hit("GoldCoin(Clone)");
		GameScene.Hit("GoldStar(Clone)");
		Assert.Equal("auStar", sound.clip.name);
		GameScene.Hit("SilverCoin(Clone)");
		GameScene.Hit("Clock(Clone)");
		Assert.Equal(1, MainGameController.countGoldCoins);
		Assert.Equal(1, MainGameController.countStars);
		Assert.Equal(1, MainGameController.countSilverCoins);
		// A silver coin pickup raises its counter but leaves the drop count at 0.
		Assert.Equal(0, MainGameController.coinsAlreadyDropped);
		Assert.Equal(1, MainGameController.countClock);
		Assert.Equal("auClock", sound.clip.name);
		Assert.True(sound.isPlaying);
		Assert.Empty(All("GoldCoin(Clone)"));
		Assert.Empty(All("Clock(Clone)"));
		Frame();
		Assert.Contains("Gold Coins: 1 of 1", GUI.drawn);

		// An object tagged Bonus with an unknown name is destroyed without changing any counter.
		GameObject other = new GameObject("Rock");
		other.tag = "Bonus";
		GameScene.Hit("Rock");
		Assert.Null(GameObject.Find("Rock"));
		Assert.Equal(1, MainGameController.countGoldCoins);
	}

	[Fact]
	public void PoniesIdleThenFollowThePlayerWithTheJoysticksSpeedBand() {
		StartLevel("Level1");
		GameObject pony = All("PonyChildren(Clone)")[0];
		PonyChildrenMover mover = pony.GetComponent<PonyChildrenMover>();
		// Before the player reaches it, a pony idles: its animation plays and it does not follow.
		Frame();
		Assert.True(pony.animation.isPlaying);
		Assert.False(mover.isFolloverNow);
		GameScene.Hit("PonyChildren(Clone)");
		Assert.True(mover.isFolloverNow);
		Assert.Equal("auPony", pony.audio.clip.name);
		Assert.True(pony.audio.isPlaying);

		// A 200-frame drag at 5 pixels a frame makes the follower gallop. After lifting, it plays
		// Tarsus, then idles without galloping.
		Drag(5, 0, 200);
		Assert.True(pony.animation.IsPlaying("Gallop"));
		Lift();
		Frame();
		Assert.True(pony.animation.IsPlaying("Tarsus"));
		GameScene.Run(1);
		Assert.True(pony.animation.isPlaying);
		Assert.False(pony.animation.IsPlaying("Gallop"));
	}

	[Fact]
	public void HouseCountsThePoniesThatFollowThePlayer() {
		StartLevel("Level2");
		GameScene.Hit("PonyChildren(Clone)");
		GameScene.Hit("House");
		Assert.Equal(1, House.countCollectedPonies);
	}

	[Fact]
	public void HouseCountsAFollowerOnceNeverOneThatDoesntFollowAndAPonyHomeNeverFollowsAgain() {
		StartLevel("Level2");
		GameObject first = All("PonyChildren(Clone)")[0];
		GameObject house = GameObject.Find("House");
		GameScene.Collide(GameScene.Player, first);
		GameScene.Collide(GameScene.Player, house);
		// A second visit to the house with the same follower must not count it again.
		GameScene.Collide(GameScene.Player, house);
		Assert.Equal(1, House.countCollectedPonies);
		Assert.True(first.GetComponent<PonyChildrenMover>().isFollowerHome);
		// A pony already home ignores the player, and the second pony, never followed, is not
		// marked home.
		GameScene.Collide(GameScene.Player, first);
		Assert.False(first.GetComponent<PonyChildrenMover>().isFolloverNow);
		GameScene.Collide(GameScene.Player, house);
		Assert.Equal(1, House.countCollectedPonies);
		Assert.False(All("PonyChildren(Clone)")[1].GetComponent<PonyChildrenMover>().isFollowerHome);

		StartLevel("Level30");
		GameScene.Run(1);
		GameScene.Hit("PonyChildren(Clone)");
		GameScene.Hit("House");
		// Level30 holds 26 ponies after its first second, so delivering one leaves 25 on the
		// terrain.
		Assert.Equal(25, MainGameController.lastlevelOnTerrainPonies);
	}

	[Fact]
	public void JoystickMovesThePlayerRelativeToTheCameraAndTurnsTheHorse() {
		StartLevel("Level1");
		Transform horse = GameScene.Player.transform.FindChild("Horse");
		Controller3DExample controller = GameScene.Player.GetComponent<Controller3DExample>();
		// The jump button sits at (960, 360, 180, 180) in GUI space, y counted from the top.
		Assert.Contains("button (960, 360, 180, 180) imageJump", GUI.drawn);
		// Euler(0, 90, 0) turns the camera's right, (1, 0, 0), into (0, 0, -1). Dragging right
		// therefore moves the player along -z with x unchanged and turns the horse toward (0, 0,
		// -1).
		GameObject.Find("Main Camera").transform.rotation = Quaternion.Euler(0, 90, 0);
		Drag(10, 0, 60);
		Vector3 p = GameScene.Player.transform.position;
		Assert.InRange(p.z, 92.9f, 93.1f);
		Assert.Equal(100, p.x, 3);
		Assert.Equal(7f, controller.movementSpeed);
		Assert.True(horse.gameObject.animation.IsPlaying("Gallop"));
		Assert.True((horse.forward - new Vector3(0, 0, -1)).magnitude < 0.5f);
		Lift();
		GameScene.Run(1);
		Assert.True(horse.gameObject.animation.isPlaying);
		Assert.False(horse.gameObject.animation.IsPlaying("Gallop"));

		// Once Q ends play, drags no longer move the player.
		Press(KeyCode.Q);
		p = GameScene.Player.transform.position;
		Drag(10, 0, 10);
		Lift();
		Assert.Equal(p, GameScene.Player.transform.position);
	}

	[Fact]
	public void TouchOnTheJumpButtonJumpsAtMostOncePerJumpRate() {
		StartLevel("Level1");
		Transform horse = GameScene.Player.transform.FindChild("Horse");
		// (1000, 300), y up, is (1000, 420) from the top, inside the jump button's 960..1140 by
		// 360..540.
		Touch(1000, 300);
		Lift();
		Assert.True(horse.gameObject.animation.IsPlaying("Jump"));
		GameScene.Run(0.6f);
		float y = horse.position.y;
		Assert.True(y > 1.1f);
		// A second tap 0.6 seconds after the first must not start a new jump: the horse still
		// rises, Jump ends and Gallop follows.
		Touch(1000, 300);
		Lift();
		GameScene.Run(0.4f);
		Assert.True(horse.position.y > y);
		Assert.False(horse.gameObject.animation.IsPlaying("Jump"));
		GameScene.Run(0.3f);
		Assert.True(horse.gameObject.animation.IsPlaying("Gallop"));
	}

	[Fact]
	public void TouchpadGivesTheFingersMoveAsAxesAndGlidesOnAfterItLifts() {
		StartLevel("Level1");
		CNAbstractController joystick = GameScene.Player.GetComponent<Controller3DExample>().MovementJoystick;
		// Drag(3, 4, 1) touches (300, 300) then (303, 304), so the 5-pixel move reads as (3/5,
		// 4/5) = (0.6, 0.8).
		Drag(3, 4, 1);
		Assert.Equal(0.6f, joystick.GetAxis("Horizontal"), 4);
		Assert.Equal(0.8f, joystick.GetAxis("Vertical"), 4);
		Lift();
		Frame();
		// Lift and Frame run two frames, each expected to shrink the axis by 0.9.
		Assert.Equal(0.6f * 0.9f * 0.9f, joystick.GetAxis("Horizontal"), 4);
	}

	[Fact]
	public void TouchpadDeltaIsUnitLengthOnlyWhenNormalizedAndTheGlideEndsAtZero() {
		// Builds a bare camera with the touchpad as its child instead of loading a level.
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<Camera>();
		GameObject pad = new GameObject("Pad");
		pad.transform.SetParent(camera.transform);
		CNTouchpad touchpad = pad.AddComponent<CNTouchpad>();
		touchpad.IsAlwaysNormalized = false;
		// With normalizing off, the 36-pixel move reads as 0.5; touching the same point again
		// reads as no move.
		Drag(36, 0, 1);
		Assert.Equal(0.5f, touchpad.GetAxis("Horizontal"), 4);
		Touch(336, 300);
		Assert.Equal(0, touchpad.GetAxis("Vertical"), 4);
		Assert.Equal(0, touchpad.GetAxis("Horizontal"), 4);
		touchpad.IsAlwaysNormalized = true;
		// Normalized, even a 1-pixel move reads as full length 1, and lifting drops the plain
		// touchpad's axis to 0 at once.
		Touch(337, 300);
		Assert.Equal(1, touchpad.GetAxis("Horizontal"), 4);
		Lift();
		Assert.Equal(0, touchpad.GetAxis("Horizontal"));

		CNThrowableTouchpad throwable = pad.AddComponent<CNThrowableTouchpad>();
		// The plain touchpad is turned off so only the throwable one reads the drag. After the
		// lift, its axis stays positive for 33 frames and then ends exactly at zero.
		touchpad.enabled = false;
		Drag(10, 0, 1);
		Lift();
		for (int i = 0; i < 33; i++) {
			Assert.True(throwable.GetAxis("Horizontal") > 0);
			Frame();
		}
		Assert.Equal(0, throwable.GetAxis("Horizontal"));
	}
}
