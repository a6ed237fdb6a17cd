/*
 * Runs the menus from a static stack of state names: each GUI pass draws every module whose
 * ActiveModes hold the top state, and Escape goes to the last one drawn unless LockGUI is set,
 * which also disables controls. PopState on an empty stack does nothing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SystemGUI : MonoBehaviour
{
	public static List<string> StateStack { get; protected set; } = new List<string>();
	public static bool LockGUI { get; set; }

	public static string State
	{
		// Null when empty, which GameGUIManager reads as no menu open.
		get { return StateStack.Count > 0 ? StateStack[StateStack.Count - 1] : null; }
	}

	public static void SetStateStack(params string[] states)
	{
		StateStack = new List<string>(states);
	}

	public static void PushState(string state)
	{
		StateStack.Add(state);
	}

	public static void PopState()
	{
		if (StateStack.Count > 0)
			StateStack.RemoveAt(StateStack.Count - 1);
	}

	public static void StartFlexibleCenteredBox(float width)
	{
		// Centred horizontally: width 300 on an 800-pixel screen starts at x 250.
		GUILayout.BeginArea(new Rect((Screen.width - width) / 2, 0, width, Screen.height));
		GUILayout.FlexibleSpace();
		GUILayout.BeginVertical();
	}

	public static void EndFlexibleCenteredBox()
	{
		GUILayout.EndVertical();
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
	}

	protected void OnGUI()
	{
		string state = State;
		SystemGUIModule last = null;

		GUI.enabled = !LockGUI;
		foreach (SystemGUIModule module in FindObjectsOfType(typeof(SystemGUIModule)))
		{
			if (Array.IndexOf(module.ActiveModes, state) >= 0)
			{
				module.DrawGUI();
				last = module;
			}
		}
		GUI.enabled = true;

		if (last != null && !LockGUI && Input.GetKeyDown(KeyCode.Escape))
			last.HandleEscape();
	}
}
