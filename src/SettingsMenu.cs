using UnityEngine;

public abstract class SettingsMenu : SystemGUIModule
{
	[Localizable]
	public const string kOptionsKey = "Options";
	[Localizable]
	public const string kVolumeKey = "Volume";
	[Localizable]
	public const string kFullscreenKey = "Full Screen";
	[Localizable]
	public const string kOkKey = "OK";

	[SerializeField] protected float m_width;
	[SerializeField] protected string m_copyrightNotice;
	[SerializeField] protected string m_versionInfo;

	public override string[] ActiveModes
	{
		get { return new string[] { "options" }; }
	}

	public override void HandleEscape()
	{
		SystemGUI.PopState();
	}

	protected void DrawOkButton()
	{
		if (GUILayout.Button(LocalText.Get(kOkKey)))
			SystemGUI.PopState();
	}

	protected void DrawVolumeControls()
	{
		GUILayout.Label(LocalText.Get(kVolumeKey));
		// The result is written back each GUI pass, so a moved slider sets the volume at once.
		AudioListener.volume = GUILayout.HorizontalSlider(AudioListener.volume, 0, 1);
	}

	protected void DrawFullscreenControls()
	{
		Screen.fullScreen = GUILayout.Toggle(Screen.fullScreen, LocalText.Get(kFullscreenKey));
	}

	protected void DrawCopyrightNotice()
	{
		GUILayout.Label(m_copyrightNotice);
	}

	protected void DrawVersionInfo()
	{
		GUILayout.Label(m_versionInfo);
	}
}
