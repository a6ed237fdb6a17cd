/*
 * Adds a button that shows or hides a submenu. It is registered in Awake only when the desktop
 * flag is set and either BFGOnly is off or BFGLibSettings.EnableBFGLib is true.
 */
using UnityEngine;

public class SubmenuButtonWithFlags : MonoBehaviour 
{
	[SerializeField] protected bool m_showOnDesktop;
	[SerializeField] protected bool m_showOnIOS;
	[SerializeField] protected bool m_showOnAndroid;
	[SerializeField] protected bool m_BFGOnly = false;
	[SerializeField] protected TaggedText m_buttonLabel = null;
			
	[SerializeField] protected SystemGUIMenuSignup m_menu = null;
	[SerializeField] protected SystemGUISubmenu m_submenu = null;
	
	protected void Button()
	{
		if (GUILayout.Button(LocalText.Get(m_buttonLabel.text)))
			m_submenu.Visible = !m_submenu.Visible;
	}
	
	protected void Awake()
	{
		if (m_showOnDesktop)
		{
			if (!m_BFGOnly || BFGLibSettings.EnableBFGLib)
			{
				m_menu.menu.AddButton(Button, m_menu.drawOrder);
			}
		}
	}
} 
