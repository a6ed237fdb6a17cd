/*
 * A system GUI module active in the "ce_tease" mode. It shows one of two localized teaser texts,
 * chosen by whether the extra content is unlocked. Both the back button and Escape pop the GUI
 * state.
 */
using UnityEngine;

public class ExtraContentTeaserScreen : SystemGUIModule
{
	[SerializeField] protected float m_drawWidth;
	[SerializeField] protected OptionBool m_collectorsUnlockedOption = null;
	[SerializeField] protected TaggedText m_backButtonText = null;
	
	[Localizable]
	public const string kTeaserHaveCEKey = "Complete the main game to unlock the exclusive bonus content!\n\n- Explore the Atrium of Souls\n- Solve Corvus' Grand Decanter\n- Discover his Dark Secret, and the true nature\nof your visit to the castle...\n- Restore the Hapsburg cube!\n- Complete the full story to unlock the Ageless Gallery";
	[Localizable]
	public const string kTeaserBuyCEKey = "Upgrade to the Collector's Edition and complete the main game to unlock the exclusive bonus content!\n\n- Explore the Atrium of Souls\n- Solve Corvus' Grand Decanter\n- Discover his Dark Secret, and the true nature of your visit to the castle...\n- Restore the Hapsburg cube!\n- Complete the full story to unlock the Ageless Gallery";
	
	public override string[] ActiveModes
	{
		get
		{
			// A new array is allocated on every access.
			return (new string[] { "ce_tease" });
		}
	}

	public override void DrawGUI()
	{
		SystemGUI.StartFlexibleCenteredBox(m_drawWidth);
		
		if (m_collectorsUnlockedOption.Value)
			GUILayout.Label(LocalText.Get(kTeaserHaveCEKey));
		else
			GUILayout.Label(LocalText.Get(kTeaserBuyCEKey));
			
		if (GUILayout.Button(LocalText.Get(m_backButtonText.text)))
			SystemGUI.PopState();
		
		SystemGUI.EndFlexibleCenteredBox();
	}
	
	public override void HandleEscape()
	{
		SystemGUI.PopState();
	}
}
