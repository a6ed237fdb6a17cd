// Stand-in for the Unity engine's RequireComponent attribute; the host adds the component.
using System;

namespace UnityEngine;

public class RequireComponent : Attribute
{
	public RequireComponent(Type type)
	{
	}
}
