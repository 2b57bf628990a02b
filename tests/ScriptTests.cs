/*
 * Loads ScriptsScene, feeds it mouse axes, keys, clicks and collisions, steps a frame, and checks
 * the resulting transforms, animations, blit materials and ad state. Load must run before Find,
 * and input must be set before Frame so the scripts read it in that frame.
 */
using UnityEngine;
using Xunit;

/// <summary>Scripts outside the game scene, on the objects of ScriptsScene.</summary>
public class ScriptTests : GameTest {
	/// <summary>Loads ScriptsScene: the mouse looks of the camera (X and Y), the player (X) and the view (Y).</summary>
	static (MouseLook camera, MouseLook player, MouseLook view) LoadLooks() {
		ScriptsScene.Load();
		return (GameObject.Find("Main Camera").GetComponent<MouseLook>(), GameObject.Find("Player").GetComponent<MouseLook>(),
			GameObject.Find("View").GetComponent<MouseLook>());
	}

	/// <summary>
	/// Sets both mouse axes and then runs one frame. The expected values below work out to 15
	/// degrees of turn per unit of mouse.
	/// </summary>
	static void Mouse(float x, float y) {
		Input.SetAxis("Mouse X", x);
		Input.SetAxis("Mouse Y", y);
		ScriptsScene.Frame();
	}

	[Fact]
	public void MouseTurnsTheViewAndPTogglesTheMouseLooks() {
		var (look, fps, view) = LoadLooks();
		Mouse(1, 1);
		Assert.True(look.rigidbody.freezeRotation);
		// Pitch turns opposite to mouse Y, so a delta of 1 gives 360 - 15 = 345.
		Assert.Equal(15, look.transform.localEulerAngles.y, 3);
		Assert.Equal(345, look.transform.localEulerAngles.x, 3);

		Press(KeyCode.P);
		Assert.False(look.enabled);
		Assert.False(fps.enabled);
		// With the camera and player looks off, only the view still turns. Its pitch goes from 345
		// to 330, while the camera yaw stays at 15.
		Mouse(1, 1);
		Assert.Equal(15, look.transform.localEulerAngles.y, 3);
		Assert.Equal(330, view.transform.localEulerAngles.x, 3);
		Press(KeyCode.P);
		Assert.True(look.enabled && fps.enabled);
	}

	[Fact]
	public void MouseLookClampsPitchAndTurnsOnOneAxisOnly() {
		var (both, yaw, pitch) = LoadLooks();
		// Yaw follows X, so 2 x 15 = 30. A Y delta of 10 is held at 300, that is -60. Each
		// single-axis look leaves its other angle at 0.
		Mouse(2, 10);
		Assert.Equal(300, both.transform.localEulerAngles.x, 3);
		Assert.Equal(30, yaw.transform.localEulerAngles.y, 3);
		Assert.Equal(0, yaw.transform.localEulerAngles.x, 3);
		Assert.Equal(300, pitch.transform.localEulerAngles.x, 3);
		Assert.Equal(0, pitch.transform.localEulerAngles.y, 3);
		// A Y delta of -20 starting from -60 overshoots the other bound, which holds pitch at 60.
		Mouse(0, -20);
		Assert.Equal(60, pitch.transform.localEulerAngles.x, 3);
	}

	[Fact]
	public void LeftClickFiresTheMuzzleFlashAndTheGun() {
		ScriptsScene.Load();
		ScriptsScene.Frame();
		Assert.False(GameObject.Find("PlayerColt").animation.isPlaying);
		Click(10, 10);
		Assert.True(GameObject.Find("MuzzleParticles").particleSystem.isPlaying);
		Assert.True(GameObject.Find("PlayerColt").animation.IsPlaying("Fire"));
	}

	[Fact]
	public void BonusThatHitsATreeMovesAside() {
		ScriptsScene.Load();
		GameObject bonus = GameObject.Find("Bonus");
		// Touching the view leaves the bonus at (10, 2, 10); only the tree moves it.
		GameScene.Collide(GameObject.Find("View"), bonus);
		Assert.Equal(new Vector3(10, 2, 10), bonus.transform.position);
		GameScene.Collide(GameObject.Find("Tree"), bonus);
		Assert.Equal(new Vector3(15, 10, 15), bonus.transform.position);
	}

	[Fact]
	public void ImageEffectsHandTheirValuesToTheMaterialAndBlit() {
		ScriptsScene.Load();
		ScriptsScene.Frame();
		RenderTexture[] destination = ScriptsScene.targets;
		// Target i blits from the screen with the shader named at effects[i]. The first two also
		// share angle and center and differ only in radius.
		for (int i = 0; i < 3; i++) {
			Assert.Same(ScriptsScene.screen, destination[i].blitSource);
			Assert.Equal(ScriptsScene.effects[i], destination[i].blitMaterial.shader.name);
		}
		for (int i = 0; i < 2; i++) {
			Assert.Equal(50, destination[i].blitMaterial.GetFloat("_Angle"));
			Assert.Equal(new Vector3(0.5f, 0.5f, 0), destination[i].blitMaterial.GetVector("_Center"));
		}
		Assert.Equal(new Vector3(0.4f, 0.4f, 0), destination[0].blitMaterial.GetVector("_Radius"));
		Assert.Equal(new Vector3(0.3f, 0.3f, 0), destination[1].blitMaterial.GetVector("_Radius"));
	}

	[Fact]
	public void AdButtonsDriveTheBannerAndTheInterstitial() {
		// The screen size is set before Load so the scene starts with it.
		Screen.width = 1000;
		Screen.height = 800;
		ScriptsScene.Load();
		AdmobVNTIS banner = GameObject.Find("AdmobVNTISObject").GetComponent<AdmobVNTIS>();
		ScriptsScene.Frame();

		GameObject.Find("clickToShowBanner").SendMessage("OnMouseDown");
		Assert.True(banner.isBannerShown);
		Assert.Equal("300 240", GameObject.Find("clickToShowBanner").guiText.text);
		GameObject.Find("clickToHideBanner").SendMessage("OnMouseDown");
		Assert.False(banner.isBannerShown);
		GameObject.Find("clickToShowMargin").SendMessage("OnMouseDown");
		Assert.Equal(new Vector2(0.3f, 0.3f), banner.margins);
		GameObject.Find("clickToShowMarginAndThenAlign").SendMessage("OnMouseDown");
		// This replaces the earlier margins and sets a single bottom rule, which the rules button
		// then replaces.
		Assert.Equal(new Vector2(0.1f, 0), banner.margins);
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, banner.rules);
		GameObject.Find("clickToShowRules").SendMessage("OnMouseDown");
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, banner.rules);
		GameObject.Find("clicktoloadinterstitial").SendMessage("OnMouseDown");
		Assert.Equal(1, Interstitial().timesShown);
	}
}
