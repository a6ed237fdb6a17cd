// Stand-in for the Unity engine's GameObject.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
	public int layer;
	public readonly Transform transform;
	internal readonly List<Component> m_components = new List<Component>();

	public GameObject(string name)
	{
		this.name = name;
		PlayerLoop.Objects.Add(this);
		transform = AddComponent<Transform>();
	}

	/// <summary>
	/// Unlike Unity, which runs Awake during AddComponent, this stub calls no Awake here.
	/// </summary>
	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this, name = name };
		m_components.Add(component);
		return component;
	}

	public T GetComponent<T>()
	{
		return m_components.OfType<T>().FirstOrDefault();
	}

	public Component[] GetComponents(Type type)
	{
		return m_components.Where(type.IsInstanceOfType).ToArray();
	}

	public void SendMessage(string method, object arg = null)
	{
		foreach (Component component in m_components.ToArray())
			component.Call(method, arg);
	}
}
