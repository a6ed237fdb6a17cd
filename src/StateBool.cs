/// <summary>
/// Profile-backed flag stored as "True" or "False"; a missing entry reads false.
/// </summary>
public class StateBool
{
	public string name;

	public bool Value
	{
		get { return ProfileManager.CurrentProfile[name] == bool.TrueString; }
		set { ProfileManager.CurrentProfile[name] = value.ToString(); }
	}
}
