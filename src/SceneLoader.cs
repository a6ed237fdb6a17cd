/*
 * Fades to a colour and then loads a scene: each call makes a new loader object whose coroutine
 * raises alpha by elapsed time over kFadeTime, loads the level and destroys the loader. OnGUI
 * tints one shared texture across the whole screen with the current colour.
 */
using UnityEngine;
using System.Collections;

public class SceneLoader : MonoBehaviour
{
	public const float kFadeTime = 0.5f;

	protected static Texture2D s_blank = new Texture2D(1, 1) { name = "fade" };

	protected Color m_colour;

	public static void LoadSceneThroughBlack(string scene)
	{
		LoadSceneThrough(scene, Color.black);
	}

	public static void LoadSceneThroughWhite(string scene)
	{
		LoadSceneThrough(scene, Color.white);
	}

	protected static void LoadSceneThrough(string scene, Color colour)
	{
		SceneLoader loader = new GameObject("SceneLoader").AddComponent<SceneLoader>();
		loader.StartCoroutine(loader.Fade(scene, colour));
	}

	protected IEnumerator Fade(string scene, Color colour)
	{
		for (float time = 0; time < kFadeTime; time += Time.deltaTime)
		{
			// Alpha is elapsed time over 0.5 s, so at 0.25 s it is 0.5.
			m_colour = new Color(colour.r, colour.g, colour.b, time / kFadeTime);
			yield return null;
		}

		Application.LoadLevel(scene);
		Destroy(gameObject);
	}

	protected void OnGUI()
	{
		Color restorecolor = GUI.color;
		GUI.color = m_colour;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), s_blank);
		GUI.color = restorecolor;
	}
}
