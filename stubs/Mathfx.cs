// Stand-in for the outside Mathfx helper script: a springy ease written from its caller.
using UnityEngine;

public static class Mathfx
{
	/// <summary>
	/// Eases from start (value 0) to end (value 1), overshooting and settling like a spring.
	/// </summary>
	public static float Berp(float start, float end, float value)
	{
		return start + (end - start) * (1 - Mathf.Cos(value * Mathf.PI * 2.5f) * (1 - value) * (1 - value));
	}
}
