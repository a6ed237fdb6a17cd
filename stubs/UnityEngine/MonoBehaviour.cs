// Stand-in for the Unity engine's MonoBehaviour.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Component
{
	public Coroutine StartCoroutine(IEnumerator routine)
	{
		Coroutine coroutine = new Coroutine(routine);
		PlayerLoop.s_coroutines.Add(coroutine);
		coroutine.Step();
		return coroutine;
	}
}
