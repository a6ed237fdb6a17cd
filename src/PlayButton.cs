/*
 * Base for a Play button: Awake registers Button with the signed-up menu at its draw order, so
 * m_menu must be set by then; pressing it calls StartGame.
 */
using UnityEngine;

public abstract class PlayButton : MonoBehaviour
{
	[Localizable]
	public const string kPlayKey = "Play";

	[SerializeField] protected SystemGUIMenuSignup m_menu = null;
	[SerializeField] protected StateString m_profileLocationVar = null;
	[SerializeField] protected string m_startScene;

	protected abstract void StartGame();

	protected void Button()
	{
		if (GUILayout.Button(LocalText.Get(kPlayKey)))
			StartGame();
	}

	protected void Awake()
	{
		m_menu.menu.AddButton(Button, m_menu.drawOrder);
	}
}
