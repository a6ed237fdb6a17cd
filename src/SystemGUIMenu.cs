/*
 * Collects button drawers registered by other components and draws them each GUI pass inside a
 * centred box, sorted by draw order; Escape pops the state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class SystemGUIMenu : SystemGUIModule
{
	[SerializeField] protected string[] m_activeModes = new string[0];
	[SerializeField] protected float m_width;

	protected List<KeyValuePair<int, Action>> m_buttons = new List<KeyValuePair<int, Action>>();

	public override string[] ActiveModes
	{
		get { return m_activeModes; }
	}

	public void AddButton(Action button, int drawOrder)
	{
		m_buttons.Add(new KeyValuePair<int, Action>(drawOrder, button));
	}

	public override void DrawGUI()
	{
		SystemGUI.StartFlexibleCenteredBox(m_width);
		// OrderBy is stable, so equal orders keep adding order; orders 2, 0, 1 draw as 0, 1, 2.
		foreach (KeyValuePair<int, Action> button in m_buttons.OrderBy(button => button.Key))
			button.Value();
		SystemGUI.EndFlexibleCenteredBox();
	}

	public override void HandleEscape()
	{
		SystemGUI.PopState();
	}
}
