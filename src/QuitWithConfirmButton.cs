/*
 * Adds an Exit entry to a system menu in Awake; pressing it pushes the configured
 * quit-confirmation state.
 */
using UnityEngine;

public class QuitWithConfirmButton : MonoBehaviour
{
	[Localizable]
	public const string kExitKey = "Exit";
	
	[SerializeField] protected SystemGUIMenuSignup m_menu = null;
	[SerializeField] protected string m_confirmQuitState;
	
	protected void Button()
	{
		if (GUILayout.Button(LocalText.Get(kExitKey)))
			SystemGUI.PushState(m_confirmQuitState);
	}
		
	protected void Awake()
	{
		m_menu.menu.AddButton(Button, m_menu.drawOrder);
	}
}
