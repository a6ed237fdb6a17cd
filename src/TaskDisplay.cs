/*
 * Shows the current challenge task as 3D text and fades it in whenever the task changes. The task
 * reads as empty while the game GUI is hidden. Update detects changes and starts FadeToText. A
 * fade stops early once a newer text has been recorded.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("GUI/Task Display")]
public class TaskDisplay : GameGUIItem
{
	public TextMesh m_text;
	public float m_fadeTime;
	public Animation m_animation = null;
	public Renderer m_mask;
	protected bool m_fadingOut = false;
	protected string m_newText;
	protected Color m_colour;
	
	protected void Start()
	{
		// Keeps the starting material colour as the fade-in target.
		m_colour = renderer.material.color;
		
		if (m_mask)
			m_mask.material.color = Color.clear;
	}

	protected override void Update ()
	{
		// The challenge is only read while the GUI is visible.
		string task = GameGUIManager.Visible ? ChallengeGraph.GetChallenge().Task : string.Empty;
		
		if (task != m_newText)
		{
			m_newText = task;
			StartCoroutine(FadeToText(task));
		}
	}
	
	protected IEnumerator FadeToText(string text)
	{
		if (m_fadingOut)
			yield break;
		
		Color downColour = Color.clear;
		Color upColour = m_colour;
		
		if (m_animation != null && text != string.Empty)
		{
			Debug.Log("playing!");
			m_animation.Play();
		}
		
		m_text.text = m_newText;
		
		float time = 0;
		while (time < m_fadeTime)
		{
			// A newer task has started its own fade, so this one stops.
			if (text != m_newText)
				yield break;
			
			renderer.material.color = Color.Lerp(downColour, upColour, time / m_fadeTime);
			yield return 0;
			time += Time.deltaTime;
		}
		
		renderer.material.color = m_colour;
	}
}
