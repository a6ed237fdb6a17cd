// Stand-in for the publisher library's settings: the library is not here, so it is off.
public static class BFGLibSettings
{
	public static bool EnableBFGLib = false;
}
