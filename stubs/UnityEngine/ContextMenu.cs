// Stand-in for the Unity engine's ContextMenu attribute: the editor's menu item for a method.
using System;

namespace UnityEngine;

public class ContextMenu : Attribute
{
	public readonly string menuItem;

	public ContextMenu(string itemName)
	{
		menuItem = itemName;
	}
}
