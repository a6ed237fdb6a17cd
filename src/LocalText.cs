public static class LocalText
{
	// English, the only language shipped, is the key itself.
	public static string Get(string key)
	{
		return key;
	}
}
