/*
 * A settings menu that adds Casual/Expert toggles below the volume and fullscreen controls.
 * Choosing a difficulty adds the matching OptionSet at the profile layer.
 */
using UnityEngine;

public class SettingsDifficultyMenu : SettingsMenu 
{
	[Localizable]
	public const string kDifficultyKey = "Difficulty";
	[Localizable]
	public const string kCasualKey = "Casual";
	[Localizable]
	public const string kExpertKey = "Expert";
	
	[SerializeField] protected OptionBool m_isExpertOption = null;
	[SerializeField] protected OptionSet m_casualSet = null;
	[SerializeField] protected OptionSet m_expertSet = null; 

	protected void DrawDifficultyControls()
	{
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		GUILayout.Label(LocalText.Get(kDifficultyKey));
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		GUILayout.Label(LocalText.Get(kCasualKey));
		// The toggles act as a pair. Clicking Casual while Expert is set returns true with the
		// option still expert, so the casual set is applied. Clicking the already-on toggle
		// returns false, so nothing changes and a difficulty always stays selected.
		if (GUILayout.Toggle(!m_isExpertOption.Value, string.Empty) &&
		    m_isExpertOption.Value)
		{
			OptionManager.Add(m_casualSet, OptionLayer.Profile);
		}
		
		GUILayout.FlexibleSpace();
		GUILayout.Label(LocalText.Get(kExpertKey));
		if (GUILayout.Toggle(m_isExpertOption.Value, string.Empty) &&
		    !m_isExpertOption.Value)
		{
			OptionManager.Add(m_expertSet, OptionLayer.Profile);
		}
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
	}
	
	public override void DrawGUI() 
	{
		SystemGUI.StartFlexibleCenteredBox(m_width);
		
		GUILayout.Label(LocalText.Get(kOptionsKey));
		GUILayout.Space(35);
		
		DrawVolumeControls();
		GUILayout.Space(20);
		DrawFullscreenControls();
		DrawDifficultyControls();
		GUILayout.Space(35);
		DrawOkButton();
		DrawCopyrightNotice();
		GUILayout.EndVertical();
		DrawVersionInfo();
		
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
	}
}
