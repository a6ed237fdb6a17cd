// Stand-in for the Unity engine's GUIUtility: nothing is drawn, so nothing turns.
namespace UnityEngine;

public static class GUIUtility
{
	public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
	{
	}
}
