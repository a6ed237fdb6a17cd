/// <summary>
/// One goal: its Task text stays current until the done flag reads true.
/// </summary>
public class Challenge
{
	public StateBool done;

	public string Task { get; set; }
}
