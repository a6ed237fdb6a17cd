/*
 * Awake stores the graph statically; GetChallenge returns its first unfinished challenge, or an
 * empty-task one when every challenge is done.
 */
using UnityEngine;

public class ChallengeGraph : MonoBehaviour
{
	protected static ChallengeGraph s_graph;

	[SerializeField] protected Challenge[] m_challenges = new Challenge[0];

	public static Challenge GetChallenge()
	{
		foreach (Challenge challenge in s_graph.m_challenges)
		{
			if (!challenge.done.Value)
				return challenge;
		}

		return new Challenge { Task = string.Empty };
	}

	protected void Awake()
	{
		s_graph = this;
	}
}
