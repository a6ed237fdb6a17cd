// Stand-in for the Unity engine's TextMesh.
namespace UnityEngine;

public class TextMesh : Component
{
	public string text;
}
