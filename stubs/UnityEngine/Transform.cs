// Stand-in for the Unity engine's Transform.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
	public Transform parent;

	internal IEnumerable<Transform> Up()
	{
		for (Transform up = this; up != null; up = up.parent)
			yield return up;
	}
}
