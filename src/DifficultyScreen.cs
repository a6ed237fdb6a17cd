/*
 * In the "difficulty" state, shows a heading and two choices; picking one adds that set to the
 * Profile option layer, empties the state stack so menus close and game input can resume, and
 * fades through black to StartScene, which must be set beforehand.
 */
using UnityEngine;

public class DifficultyScreen : SystemGUIModule
{
	[SerializeField] protected float m_width;
	[SerializeField] protected OptionSet m_casualSet = null;
	[SerializeField] protected OptionSet m_expertSet = null;

	public static string StartScene { get; set; }

	public override string[] ActiveModes
	{
		get { return new string[] { "difficulty" }; }
	}

	public override void DrawGUI()
	{
		SystemGUI.StartFlexibleCenteredBox(m_width);
		GUILayout.Label(LocalText.Get(SettingsDifficultyMenu.kDifficultyKey));
		DrawChoice(SettingsDifficultyMenu.kCasualKey, m_casualSet);
		DrawChoice(SettingsDifficultyMenu.kExpertKey, m_expertSet);
		SystemGUI.EndFlexibleCenteredBox();
	}

	protected void DrawChoice(string key, OptionSet set)
	{
		if (GUILayout.Button(LocalText.Get(key)))
		{
			OptionManager.Add(set, OptionLayer.Profile);
			SystemGUI.SetStateStack();
			SceneLoader.LoadSceneThroughBlack(StartScene);
		}
	}

	public override void HandleEscape()
	{
	}
}
