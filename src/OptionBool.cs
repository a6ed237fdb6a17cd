/// <summary>
/// Named option whose value comes from OptionManager, else defaultValue.
/// </summary>
public class OptionBool
{
	public string name;
	public bool defaultValue;

	public bool Value
	{
		get { return OptionManager.Get(this); }
	}
}
