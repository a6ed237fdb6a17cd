/// <summary>
/// Check is true when the option currently equals the wanted value.
/// </summary>
public class OptionChecker
{
	public OptionBool option;
	public bool value;

	public bool Check()
	{
		return option.Value == value;
	}
}
