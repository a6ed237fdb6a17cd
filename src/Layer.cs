/*
 * Treats layer 2 as ignored and every other layer as input; both getters return a fixed layer for
 * any object.
 */
using UnityEngine;

public static class Layer
{
	public const int kInputLayer = 0;
	public const int kIgnoreLayer = 2;

	public static int GetDefault(GameObject gameObject)
	{
		return kInputLayer;
	}

	public static int GetIgnore(GameObject gameObject)
	{
		return kIgnoreLayer;
	}

	public static bool IsInputLayer(GameObject gameObject)
	{
		return gameObject.layer != kIgnoreLayer;
	}
}
