// Stand-in for the Unity engine's Color.
namespace UnityEngine;

public record struct Color(float r, float g, float b, float a)
{
	public static Color clear { get { return default; } }
	public static Color black { get { return new Color(0, 0, 0, 1); } }
	public static Color white { get { return new Color(1, 1, 1, 1); } }

	/// <summary>
	/// Unlike Unity's, this Lerp does not clamp t.
	/// </summary>
	public static Color Lerp(Color from, Color to, float t)
	{
		return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
	}
}
