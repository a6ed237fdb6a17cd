/// <summary>
/// Carries one ActionQueue reference for an entry.
/// </summary>
public class LaunchInfo
{
	public ActionQueue actionQueue;
}
