// Stand-in for the Unity engine's Component.
using System.Linq;

namespace UnityEngine;

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public Renderer renderer { get { return GetComponent<Renderer>(); } }

	public T GetComponent<T>()
	{
		return gameObject.GetComponent<T>();
	}

	public T GetComponentInParent<T>()
	{
		return transform.Up().Select(up => up.GetComponent<T>()).FirstOrDefault(found => found != null);
	}

	public T[] GetComponentsInChildren<T>()
	{
		return PlayerLoop.Objects.Where(child => child.transform.Up().Contains(transform)).SelectMany(child => child.m_components.OfType<T>()).ToArray();
	}

	public void SendMessage(string method, object arg = null)
	{
		gameObject.SendMessage(method, arg);
	}
}
