// Stand-in for the Unity engine's GUI: a drawn texture is recorded as a line.
namespace UnityEngine;

public static class GUI
{
	public static Color color = Color.white;
	public static Matrix4x4 matrix;
	public static bool enabled = true;

	public static void DrawTexture(Rect position, Texture2D image)
	{
		PlayerLoop.Lines.Add("texture " + image.name + " " + color);
	}
}
