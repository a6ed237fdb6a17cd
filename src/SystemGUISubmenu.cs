/*
 * A system menu drawn only while Visible, and it ignores Escape.
 */
using UnityEngine;

public class SystemGUISubmenu : SystemGUIMenu {
	
	public bool Visible
	{
		get; set;
	}
	
	public override void DrawGUI ()
	{
		if (Visible)
			base.DrawGUI();
	}
	
	public override void HandleEscape()
	{
	}
}
