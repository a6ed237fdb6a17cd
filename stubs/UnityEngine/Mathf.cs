// Stand-in for the Unity engine's Mathf.
using System;

namespace UnityEngine;

public static class Mathf
{
	public const float PI = MathF.PI;

	public static float Sin(float f)
	{
		return MathF.Sin(f);
	}

	public static float Cos(float f)
	{
		return MathF.Cos(f);
	}

	public static float Abs(float f)
	{
		return MathF.Abs(f);
	}

	public static float Min(float a, float b)
	{
		return MathF.Min(a, b);
	}

	public static float InverseLerp(float from, float to, float value)
	{
		return from == to ? 0 : Math.Clamp((value - from) / (to - from), 0, 1);
	}

	public static float SmoothStep(float from, float to, float t)
	{
		t = Math.Clamp(t, 0, 1);
		return from + (to - from) * t * t * (3 - 2 * t);
	}
}
