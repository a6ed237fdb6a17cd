// Stand-in for the Unity engine's Material.
namespace UnityEngine;

public class Material
{
	public Color color = Color.white;
	public Vector2 mainTextureOffset;
	public Vector2 mainTextureScale;
}
