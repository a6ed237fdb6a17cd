// Stand-in for the Unity engine's Animation: it plays nothing.
namespace UnityEngine;

public class Animation : Component
{
	public void Play()
	{
	}
}
