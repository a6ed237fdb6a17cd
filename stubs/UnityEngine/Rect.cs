// Stand-in for the Unity engine's Rect.
namespace UnityEngine;

public record struct Rect(float x, float y, float width, float height);
