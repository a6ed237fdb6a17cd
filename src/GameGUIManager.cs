/// <summary>
/// Game GUI shows only with no system GUI state, and takes input when also unlocked.
/// </summary>
public static class GameGUIManager
{
	public static bool Visible
	{
		get { return SystemGUI.State == null; }
	}

	public static bool Interactive
	{
		get { return Visible && !SkippableLockout.Locked; }
	}
}
