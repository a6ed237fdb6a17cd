/*
 * Registers its Button callback with the configured system menu in Awake; the callback's body
 * draws no control.
 */
using UnityEngine;

public class TwoTieredPurchaseButton : MonoBehaviour 
{
	[Localizable]
	public const string kFullVersionKey = "Purchase" ;
	
	[SerializeField] protected SystemGUIMenuSignup m_menu = null;
	
	[SerializeField] protected OptionBool m_twoTieredOption = null; 
	[SerializeField] protected OptionBool m_fullVersionOption = null;
	[SerializeField] protected OptionBool m_standardVersionOption = null;
	
	protected void Button()
	{
	}
	
	protected void Awake()
	{
		m_menu.menu.AddButton(Button, m_menu.drawOrder);
	}
}
