/// <summary>
/// Pairs options[i] with values[i]; values must be at least as long as options.
/// </summary>
public class OptionSet
{
	public OptionBool[] options = new OptionBool[0];
	public bool[] values = new bool[0];
}
