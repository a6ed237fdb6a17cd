/// <summary>
/// Wraps a text string for serialized fields such as button labels.
/// </summary>
public class TaggedText
{
	public string text;
}
