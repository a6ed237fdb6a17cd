// Stand-in for the Unity engine's Coroutine: steps once a frame, waiting on what it yields.
using System.Collections;

namespace UnityEngine;

public class Coroutine
{
	protected IEnumerator m_routine;
	protected float m_until;
	internal bool m_done;

	internal Coroutine(IEnumerator routine)
	{
		m_routine = routine;
	}

	internal void Step()
	{
		if (m_routine.Current is Coroutine other && !other.m_done || Time.time < m_until)
			return;
		m_done = !m_routine.MoveNext();
		if (m_routine.Current is WaitForSeconds wait)
			m_until = Time.time + wait.m_seconds;
	}
}
