/// <summary>
/// Counts nested lockouts; input stays locked while any Add lacks its Subtract.
/// </summary>
public static class SkippableLockout
{
	static int s_count;

	public static bool Locked
	{
		get { return s_count > 0; }
	}

	public static void Add()
	{
		s_count++;
	}

	public static void Subtract()
	{
		s_count--;
	}
}
