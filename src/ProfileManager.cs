/*
 * Loads profile.txt under the persistent data path on first access and keeps it;
 * EnsureProfilesValid swaps a corrupted profile for an empty one and saves it over the file.
 */
using UnityEngine;
using System.IO;

public static class ProfileManager
{
	static Profile s_current;

	public static string ProfilePath
	{
		get { return Path.Combine(Application.persistentDataPath, "profile.txt"); }
	}

	public static Profile CurrentProfile
	{
		get { return s_current ?? (s_current = Profile.Load(ProfilePath)); }
		set { s_current = value; }
	}

	public static void EnsureProfilesValid()
	{
		if (CurrentProfile.Corrupted)
		{
			CurrentProfile = new Profile();
			CurrentProfile.Save();
		}
	}
}
