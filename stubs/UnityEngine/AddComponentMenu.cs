// Stand-in for the Unity engine's AddComponentMenu attribute.
using System;

namespace UnityEngine;

public class AddComponentMenu : Attribute
{
	public AddComponentMenu(string menuName)
	{
	}
}
