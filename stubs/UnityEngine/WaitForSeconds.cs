// Stand-in for the Unity engine's WaitForSeconds.
namespace UnityEngine;

public class WaitForSeconds
{
	internal float m_seconds;

	public WaitForSeconds(float seconds)
	{
		m_seconds = seconds;
	}
}
