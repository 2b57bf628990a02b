/*
 * Three camera post-processing components that run in edit mode and hand the rendered frame to the
 * material from ImageEffectBase in OnRenderImage. The vortex and twirl components pass their own
 * center, radius and angle to ImageEffects.RenderDistortion. The sepia component copies source to
 * destination through that material with Graphics.Blit.
 */
using UnityEngine;

[ExecuteInEditMode, AddComponentMenu("Image Effects/Vortex")]
public class VortexEffect : ImageEffectBase
{
    public Vector2 center = new Vector2(0.5f,0.5f);

    public Vector2 radius = new Vector2(0.4f,0.4f);

    public float angle = 50f;

    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        ImageEffects.RenderDistortion(this.material, source, destination, this.angle, this.center, this.radius);
    }
}
[ExecuteInEditMode, AddComponentMenu("Image Effects/Twirl")]
public class TwirlEffect : ImageEffectBase
{
    public Vector2 center = new Vector2(0.5f,0.5f);

    public Vector2 radius = new Vector2(0.3f,0.3f);

    public float angle = 50f;

    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        ImageEffects.RenderDistortion(this.material, source, destination, this.angle, this.center, this.radius);
    }
}
[AddComponentMenu("Image Effects/Sepia Tone"), ExecuteInEditMode]
public class SepiaToneEffect : ImageEffectBase
{
    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // No parameters are set here, so the result depends only on the material's own settings.
        Graphics.Blit(source, destination, this.material);
    }
}
