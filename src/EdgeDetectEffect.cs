using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Edge Detection (Color)")]

public class EdgeDetectEffect : ImageEffectBase {
    public float threshold = 0.2f;
    void OnRenderImage (RenderTexture source, RenderTexture destination)
    {
		material.SetFloat("_Treshold", threshold * threshold); // we pass the squared threshold value to the shader
		Graphics.Blit(source, destination, material); // no additional input needed for this effect
    }
}
