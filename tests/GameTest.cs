// Each test starts the game afresh, as a new run of the README's start would, and feeds it lines.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.pause = false;
		Engine.quit = false;
		MainMenu.LevelSelected = 0;
		collision.DropPassenger = false;
		MaleCollision.DropPassenger = false;
	}

	/// <summary>
	/// Boots the game and runs the lines; returns the last screen.
	/// </summary>
	protected static string Play (params string[] lines)
	{
		Program.Boot ();
		return Run (lines);
	}

	protected static string Run (params string[] lines)
	{
		return lines.Aggregate ("", (screen, line) => Program.Run (line));
	}

	protected static bool Shows (string name)
	{
		return GameObject.Find (name) != null;
	}

	/// <summary>
	/// What the lines print, screens and ad lines alike.
	/// </summary>
	protected static string Printed (params string[] lines)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			output.WriteLine (Run (lines));
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}
