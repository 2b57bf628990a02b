// The scene of the scripts that the game scene doesn't hold, built in code as the engine would load
// it: the objects that MouseLook, DisableMouse, FPSexample, BonusController, the image effects and
// the ad buttons find by name, tag and field. Shaders are blank placeholders with names.
using UnityEngine;

public static class ScriptsScene {
	public static readonly string[] effects = { "Vortex", "Twirl", "Sepia" };

	/// <summary>What the camera drew, handed to each effect, and the target of each.</summary>
	public static readonly RenderTexture screen = new RenderTexture { name = "screen" };
	public static readonly RenderTexture[] targets = { new RenderTexture(), new RenderTexture(), new RenderTexture() };

	/// <summary>Drops the scene there is and builds this one.</summary>
	public static void Load() {
		Engine.ClearScene();
		GameObject player = new GameObject("Player");
		player.AddComponent<FPSexample>();
		DisableMouse toggle = player.AddComponent<DisableMouse>();
		toggle.fps = Look(player, MouseLook.RotationAxes.MouseX);
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<Rigidbody>();
		toggle.mouse = Look(camera, MouseLook.RotationAxes.MouseXAndY);
		Look(new GameObject("View"), MouseLook.RotationAxes.MouseY);

		new GameObject("MuzzleParticles").AddComponent<ParticleSystem>();
		new GameObject("PlayerColt").AddComponent<Animation>().AddClip("Fire", 0.5f);

		new GameObject(effects[0]).AddComponent<VortexEffect>().shader = new Shader { name = effects[0] };
		new GameObject(effects[1]).AddComponent<TwirlEffect>().shader = new Shader { name = effects[1] };
		new GameObject(effects[2]).AddComponent<SepiaToneEffect>().shader = new Shader { name = effects[2] };

		new GameObject("AdmobVNTISObject").AddComponent<AdmobVNTIS>();
		new GameObject("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
		new GameObject("clickToShowBanner").AddComponent<clickToShowBanner>().gameObject.AddComponent<GUIText>();
		new GameObject("clickToHideBanner").AddComponent<clickToHideBanner>();
		new GameObject("clickToShowMargin").AddComponent<clickToShowMargin>();
		new GameObject("clickToShowMarginAndThenAlign").AddComponent<clickToShowMarginAndThenAlign>();
		new GameObject("clickToShowRules").AddComponent<clickToShowRules>();
		new GameObject("clicktoloadinterstitial").AddComponent<clicktoloadinterstitial>();

		new GameObject("Tree").tag = "Tree";
		new GameObject("Bonus").AddComponent<BonusController>().transform.position = new Vector3(10, 2, 10);
	}

	/// <summary>Runs one frame, then does the renderer's part: each effect renders the screen into its target.</summary>
	public static void Frame() {
		Engine.Frame();
		for (int i = 0; i < effects.Length; i++) {
			GameObject.Find(effects[i]).SendMessage("OnRenderImage", screen, targets[i]);
		}
	}

	static MouseLook Look(GameObject view, MouseLook.RotationAxes axes) {
		MouseLook look = view.AddComponent<MouseLook>();
		look.axes = axes;
		return look;
	}
}
