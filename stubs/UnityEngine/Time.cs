// Stand-in for the Unity engine's Time: each frame is a twentieth of a second.
namespace UnityEngine;

public static class Time
{
	public static float time;
	public static float deltaTime = 0.05f;
}
