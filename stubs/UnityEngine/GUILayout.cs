// Stand-in for the Unity engine's GUILayout: controls are recorded as numbered lines, and layout does nothing.
namespace UnityEngine;

public static class GUILayout
{
	public static bool Button(string text, string style = null)
	{
		return PlayerLoop.Control("button " + text);
	}

	public static bool Toggle(bool value, string text)
	{
		return PlayerLoop.Control("toggle " + (value ? "on " : "off ") + text) != value;
	}

	public static float HorizontalSlider(float value, float leftValue, float rightValue)
	{
		return PlayerLoop.Control("slider " + value) ? PlayerLoop.Slide : value;
	}

	public static void Label(string text)
	{
		PlayerLoop.Lines.Add(text);
	}

	/// <summary>
	/// Layout calls do nothing here, unlike Unity, where they place the following controls.
	/// </summary>
	public static void Space(float pixels)
	{
	}

	public static void FlexibleSpace()
	{
	}

	public static void BeginHorizontal()
	{
	}

	public static void EndHorizontal()
	{
	}

	public static void BeginVertical()
	{
	}

	public static void EndVertical()
	{
	}

	public static void BeginArea(Rect screenRect)
	{
	}

	public static void EndArea()
	{
	}
}
