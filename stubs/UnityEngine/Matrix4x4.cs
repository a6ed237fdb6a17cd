// Stand-in for the Unity engine's Matrix4x4: nothing is drawn, so it is always the identity.
namespace UnityEngine;

public struct Matrix4x4
{
	public static Vector2 operator *(Matrix4x4 matrix, Vector2 point)
	{
		return point;
	}
}
