// Stand-in for the Unity engine's AudioListener.
namespace UnityEngine;

public static class AudioListener
{
	public static float volume = 1;
}
