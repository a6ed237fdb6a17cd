// Stand-in for the Unity engine's player loop, with the GUI of its last pass and the input for its next frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class PlayerLoop
{
	public static readonly List<GameObject> Objects = new List<GameObject>();
	public static readonly List<string> Lines = new List<string>();
	public static int Click = -1;
	public static float Slide;
	public static KeyCode Key;
	internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
	static readonly HashSet<Object> s_started = new HashSet<Object>();
	static int s_controls;

	public static void Frame()
	{
		List<MonoBehaviour> all = Objects.SelectMany(gameObject => gameObject.m_components).OfType<MonoBehaviour>().ToList();
		List<MonoBehaviour> fresh = all.FindAll(s_started.Add);
		Call(fresh, "Awake");
		Call(fresh, "Start");
		Coroutine[] running = s_coroutines.ToArray();
		Call(all, "Update");
		foreach (Coroutine coroutine in running)
			coroutine.Step();
		s_coroutines.RemoveAll(coroutine => coroutine.m_done);
		Call(all, "LateUpdate");
		Lines.Clear();
		s_controls = 0;
		Call(all, "OnGUI");
		Click = -1;
		Key = KeyCode.None;
		Time.time += Time.deltaTime;
	}

	public static void Reset()
	{
		foreach (GameObject gameObject in Objects.ToArray())
			Object.Destroy(gameObject);
		s_coroutines.Clear();
	}

	internal static bool Control(string text)
	{
		int number = s_controls++;
		Lines.Add("[" + number + "] " + text + (GUI.enabled ? "" : " (disabled)"));
		return GUI.enabled && number == Click;
	}

	static void Call(List<MonoBehaviour> behaviours, string method)
	{
		foreach (MonoBehaviour behaviour in behaviours)
			if (behaviour)
				behaviour.Call(method);
	}
}
