/*
 * Runs its listed actions in insertion order, all within one StartActionQueue call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ActionQueue : MonoBehaviour
{
	public List<Action> m_actions = new List<Action>();

	public void StartActionQueue()
	{
		foreach (Action action in m_actions)
			action();
	}
}
