// Stand-in for the Unity engine's GUILayoutUtility: no layout, so every rect is empty.
namespace UnityEngine;

public static class GUILayoutUtility
{
	public static Rect GetLastRect()
	{
		return default;
	}
}
