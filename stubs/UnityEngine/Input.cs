// Stand-in for the Unity engine's Input: the key is the one set on PlayerLoop for this frame.
namespace UnityEngine;

public static class Input
{
	public static Vector2 mousePosition;

	public static bool GetKeyDown(KeyCode key)
	{
		return PlayerLoop.Key == key;
	}
}
