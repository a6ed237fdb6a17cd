/// <summary>
/// Profile-backed string by name; a missing entry reads as empty.
/// </summary>
public class StateString
{
	public string name;

	public string Value
	{
		get { return ProfileManager.CurrentProfile[name]; }
		set { ProfileManager.CurrentProfile[name] = value; }
	}
}
