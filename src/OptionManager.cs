/*
 * Stores option values keyed by layer and OptionBool instance, so two OptionBools sharing a name
 * stay separate. Add writes a whole set into one layer and then notifies every OptionControlled.
 * Get returns the value from the highest layer that holds one, else the option's default.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public static class OptionManager
{
	static readonly Dictionary<(OptionLayer, OptionBool), bool> s_values = new Dictionary<(OptionLayer, OptionBool), bool>();

	public static void Add(OptionSet set, OptionLayer layer)
	{
		for (int i = 0; i < set.options.Length; i++)
			s_values[(layer, set.options[i])] = set.values[i];

		foreach (OptionControlled controlled in UnityEngine.Object.FindObjectsOfType(typeof(OptionControlled)))
			controlled.OnOptionsChanged();
	}

	public static bool Get(OptionBool option)
	{
		OptionLayer[] layers = Enum.GetValues<OptionLayer>();
		for (int i = layers.Length - 1; i >= 0; i--)
		{
			if (s_values.TryGetValue((layers[i], option), out bool value))
				return value;
		}

		return option.defaultValue;
	}
}
