using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one global world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, on a prefs file of its own, and drives it with the typed
/// commands. A script error in any frame fails the test.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string prefsPath = Path.GetTempFileName();

	protected void Launch()
	{
		Launcher.Start(prefsPath);
		CheckErrors();
	}

	protected void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Launcher.Run(command);
			CheckErrors();
		}
	}

	protected static List<string> Labels
	{
		get { return Launcher.Labels(); }
	}

	static void CheckErrors()
	{
		if (Engine.Errors.Count > 0)
		{
			throw new Exception("script error", Engine.Errors[0]);
		}
	}

	public void Dispose()
	{
		File.Delete(prefsPath);
	}
}
