// Stand-in for the Unity engine's Vector2.
namespace UnityEngine;

public record struct Vector2(float x, float y)
{
	public static Vector2 zero { get { return default; } }
}
