/*
 * Holds string values by name, loaded from name=value lines; missing names read as empty. A line
 * without '=' marks the profile Corrupted but the rest still load, and only the first '=' splits,
 * so "a=b=c" stores b=c under a. Save writes to ProfileManager.ProfilePath, not the path loaded.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

public class Profile
{
	protected Dictionary<string, string> m_values = new Dictionary<string, string>();

	public bool Corrupted { get; protected set; }

	public string this[string name]
	{
		get { return m_values.TryGetValue(name, out string value) ? value : string.Empty; }
		set { m_values[name] = value; }
	}

	public static Profile Load(string path)
	{
		Profile profile = new Profile();
		if (File.Exists(path))
		{
			foreach (string line in File.ReadAllLines(path))
			{
				int split = line.IndexOf('=');
				if (split < 0)
					profile.Corrupted = true;
				else
					profile[line.Substring(0, split)] = line.Substring(split + 1);
			}
		}

		return profile;
	}

	public void Save()
	{
		File.WriteAllLines(ProfileManager.ProfilePath, m_values.Select(pair => pair.Key + "=" + pair.Value));
	}
}
