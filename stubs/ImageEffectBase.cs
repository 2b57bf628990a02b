// Stand-in for the engine's image effect base classes, which can't be had here: the effect's
// shader and the material made from it, and the distortion that hands its values to the material
// and blits. Nothing is drawn.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour {
	public Shader shader;
	private Material _material;

	/// <summary>Made from the shader once.</summary>
	protected Material material {
		get {
			if (_material == null) _material = new Material(shader);
			return _material;
		}
	}
}

public static class ImageEffects {
	public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius) {
		material.SetFloat("_Angle", angle);
		material.SetVector("_Center", center);
		material.SetVector("_Radius", radius);
		Graphics.Blit(source, destination, material);
	}
}
