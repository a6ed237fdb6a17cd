/*
 * Reads commands from the console, turns each into one input (a numbered control click, a slider
 * value, Escape, a state push or pop, a tap or a hover), runs frames for one second or a waited
 * time, and prints what was drawn with the game status.
 */
using UnityEngine;
using System;

public static class Program
{
	const string kUsage = "commands: click N, slide N VALUE, esc, push STATE, pop, tap OBJECT, hover OBJECT, wait SECONDS";

	public static void Main()
	{
		Game.Build();
		// One frame before the first command, so the opening menu prints.
		Game.Run(0);
		Print();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float seconds = 1;
			try
			{
				switch (words[0])
				{
					case "click": PlayerLoop.Click = int.Parse(words[1]); break;
					case "slide": PlayerLoop.Click = int.Parse(words[1]); PlayerLoop.Slide = float.Parse(words[2]); break;
					case "esc": PlayerLoop.Key = KeyCode.Escape; break;
					case "push": SystemGUI.PushState(words[1]); break;
					case "pop": SystemGUI.PopState(); break;
					case "tap": Game.Tap(words[1]); break;
					case "hover": Game.Hover(words[1]); break;
					case "wait": seconds = float.Parse(words[1]); break;
					default: throw new FormatException();
				}
			}
			catch (Exception exception) when (exception is FormatException || exception is IndexOutOfRangeException || exception is NullReferenceException)
			{
				Console.WriteLine(kUsage);
				continue;
			}
			Game.Run(seconds);
			Print();
		}
	}

	static void Print()
	{
		foreach (string line in PlayerLoop.Lines)
			Console.WriteLine("  " + line);
		Console.WriteLine("states: " + string.Join(" > ", SystemGUI.StateStack) + " | scene: " + Application.loadedLevelName);
		Console.WriteLine(Game.Status());
	}
}
