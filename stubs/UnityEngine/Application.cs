// Stand-in for the Unity engine's Application: a level load only records the level's name.
using System;

namespace UnityEngine;

public static class Application
{
	public static string loadedLevelName;
	public static string persistentDataPath = ".";
	public static bool isEditor { get { return false; } }
	public static bool isPlaying { get { return true; } }

	public static void LoadLevel(string name)
	{
		loadedLevelName = name;
		Console.WriteLine("loaded level " + name);
	}
}
