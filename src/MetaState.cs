/*
 * Holds a state index into m_states; setting State, including once in Start, notifies every
 * IMetaStateControlled on and below it. StandardSync resizes an entry array to one per state,
 * keeping old entries and creating the rest.
 */
using UnityEngine;

public class MetaState : MonoBehaviour
{
	public string[] m_states = new string[0];
	protected int m_state = 0;

	public int State
	{
		get { return m_state; }
		set
		{
			m_state = value;
			foreach (IMetaStateControlled controlled in GetComponentsInChildren<IMetaStateControlled>())
				controlled.OnMetaStateChange();
		}
	}

	public static MetaState FindController(Transform transform)
	{
		return transform.GetComponentInParent<MetaState>();
	}

	public void StandardSync<T>(IMetaStateControlled controlled, ref T[] entries) where T : new()
	{
		int kept = entries.Length;
		System.Array.Resize(ref entries, m_states.Length);
		for (int i = kept; i < entries.Length; i++)
			entries[i] = new T();
	}

	protected void Start()
	{
		State = m_state;
	}
}
