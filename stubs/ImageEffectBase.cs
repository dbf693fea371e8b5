// Stand-in for the engine's standard image-effect base: hands the effect a material made from its
// shader.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	Material made;

	public Material material
	{
		get { return made ?? (made = new Material(shader)); }
	}
}
