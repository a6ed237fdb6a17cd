/// <summary>
/// A bool in a class, so it can be shared by reference.
/// </summary>
public class LinkedBool
{
	public bool val;
}
