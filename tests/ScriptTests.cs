using UnityEngine;
using Xunit;

/// <summary>Scripts outside the game scene, each on an object with what it finds.</summary>
public class ScriptTests : GameTest {
	static MouseLook Look(MouseLook.RotationAxes axes) {
		GameObject view = new GameObject("View");
		view.AddComponent<Rigidbody>();
		MouseLook look = view.AddComponent<MouseLook>();
		look.axes = axes;
		return look;
	}

	static void Mouse(float x, float y) {
		Input.SetAxis("Mouse X", x);
		Input.SetAxis("Mouse Y", y);
		Engine.Frame();
	}

	[Fact]
	public void MouseTurnsTheViewAndPTogglesTheMouseLooks() {
		MouseLook look = Look(MouseLook.RotationAxes.MouseXAndY);
		Mouse(1, 1);
		Assert.True(look.rigidbody.freezeRotation);
		Assert.Equal(15, look.transform.localEulerAngles.y, 3);
		Assert.Equal(345, look.transform.localEulerAngles.x, 3);

		DisableMouse toggle = new GameObject("Toggle").AddComponent<DisableMouse>();
		toggle.mouse = look;
		toggle.fps = Look(MouseLook.RotationAxes.MouseX);
		Press(KeyCode.P);
		Assert.False(look.enabled);
		Assert.False(toggle.fps.enabled);
		Mouse(1, 1);
		Assert.Equal(15, look.transform.localEulerAngles.y, 3);
		Press(KeyCode.P);
		Assert.True(look.enabled && toggle.fps.enabled);
	}

	[Fact]
	public void MouseLookClampsPitchAndTurnsOnOneAxisOnly() {
		MouseLook both = Look(MouseLook.RotationAxes.MouseXAndY);
		MouseLook yaw = Look(MouseLook.RotationAxes.MouseX);
		MouseLook pitch = Look(MouseLook.RotationAxes.MouseY);
		Mouse(2, 10);
		Assert.Equal(300, both.transform.localEulerAngles.x, 3);
		Assert.Equal(30, yaw.transform.localEulerAngles.y, 3);
		Assert.Equal(0, yaw.transform.localEulerAngles.x, 3);
		Assert.Equal(300, pitch.transform.localEulerAngles.x, 3);
		Assert.Equal(0, pitch.transform.localEulerAngles.y, 3);
		Mouse(0, -20);
		Assert.Equal(60, pitch.transform.localEulerAngles.x, 3);
	}

	[Fact]
	public void LeftClickFiresTheMuzzleFlashAndTheGun() {
		new GameObject("MuzzleParticles").AddComponent<ParticleSystem>();
		new GameObject("PlayerColt").AddComponent<Animation>().AddClip("Fire", 0.5f);
		new GameObject("Player").AddComponent<FPSexample>();
		Engine.Frame();
		Assert.False(GameObject.Find("PlayerColt").animation.isPlaying);
		Click(10, 10);
		Assert.True(GameObject.Find("MuzzleParticles").particleSystem.isPlaying);
		Assert.True(GameObject.Find("PlayerColt").animation.IsPlaying("Fire"));
	}

	[Fact]
	public void BonusThatHitsATreeMovesAside() {
		GameObject bonus = new GameObject("Bonus");
		bonus.AddComponent<BonusController>();
		bonus.transform.position = new Vector3(1, 2, 3);
		GameObject rock = new GameObject("Rock");
		GameScene.Collide(rock, bonus);
		Assert.Equal(new Vector3(1, 2, 3), bonus.transform.position);
		rock.tag = "Tree";
		GameScene.Collide(rock, bonus);
		Assert.Equal(new Vector3(6, 10, 8), bonus.transform.position);
	}

	[Fact]
	public void ImageEffectsHandTheirValuesToTheMaterialAndBlit() {
		ImageEffectBase[] effects = {
			new GameObject("Vortex").AddComponent<VortexEffect>(),
			new GameObject("Twirl").AddComponent<TwirlEffect>(),
			new GameObject("Sepia").AddComponent<SepiaToneEffect>() };
		effects[2].shader = new Shader { name = "Sepia" };
		RenderTexture source = new RenderTexture();
		RenderTexture[] destination = { new RenderTexture(), new RenderTexture(), new RenderTexture() };
		for (int i = 0; i < 3; i++) {
			effects[i].gameObject.SendMessage("OnRenderImage", source, destination[i]);
			Assert.Same(source, destination[i].blitSource);
		}
		Assert.Equal("Sepia", destination[2].blitMaterial.shader.name);
		for (int i = 0; i < 2; i++) {
			Assert.Equal(50, destination[i].blitMaterial.GetFloat("_Angle"));
			Assert.Equal(new Vector3(0.5f, 0.5f, 0), destination[i].blitMaterial.GetVector("_Center"));
		}
		Assert.Equal(new Vector3(0.4f, 0.4f, 0), destination[0].blitMaterial.GetVector("_Radius"));
		Assert.Equal(new Vector3(0.3f, 0.3f, 0), destination[1].blitMaterial.GetVector("_Radius"));
		Assert.NotSame(destination[0].blitMaterial, destination[1].blitMaterial);
	}

	[Fact]
	public void AdButtonsDriveTheBannerAndTheInterstitial() {
		Screen.width = 1000;
		Screen.height = 800;
		AdmobVNTIS banner = new GameObject("AdmobVNTISObject").AddComponent<AdmobVNTIS>();
		AdmobVNTIS_Interstitial interstitial = new GameObject("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
		GameObject show = new GameObject("Show");
		show.AddComponent<clickToShowBanner>();
		show.AddComponent<GUIText>();
		GameObject hide = new GameObject("Hide");
		hide.AddComponent<clickToHideBanner>();
		GameObject margin = new GameObject("Margin");
		margin.AddComponent<clickToShowMargin>();
		GameObject align = new GameObject("Align");
		align.AddComponent<clickToShowMarginAndThenAlign>();
		GameObject rules = new GameObject("Rules");
		rules.AddComponent<clickToShowRules>();
		GameObject load = new GameObject("Load");
		load.AddComponent<clicktoloadinterstitial>();
		Engine.Frame();

		show.SendMessage("OnMouseDown");
		Assert.True(banner.isBannerShown);
		Assert.Equal("300 240", show.guiText.text);
		hide.SendMessage("OnMouseDown");
		Assert.False(banner.isBannerShown);
		margin.SendMessage("OnMouseDown");
		Assert.Equal(new Vector2(0.3f, 0.3f), banner.margins);
		align.SendMessage("OnMouseDown");
		Assert.Equal(new Vector2(0.1f, 0), banner.margins);
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, banner.rules);
		rules.SendMessage("OnMouseDown");
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, banner.rules);
		load.SendMessage("OnMouseDown");
		Assert.Equal(1, interstitial.timesShown);
	}
}
