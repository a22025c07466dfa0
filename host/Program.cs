using System;
using UnityEngine;

/// <summary>
/// The start: `dotnet run --project host [prefs file]`, then one command a line.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		// A player's log, script errors among it, goes to stderr; each launch plays afresh.
		Debug.Output = Console.Error;
		Launcher.Start(args.Length > 0 ? args[0] : "game.prefs");
		UnityEngine.Random.InitState(Environment.TickCount);
		Console.Write(Launcher.Screen());
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			bool isRunning = Launcher.Run(line);
			foreach (string url in Engine.OpenedUrls)
			{
				Console.WriteLine("opened: " + url);
			}
			Engine.OpenedUrls.Clear();
			Console.Write(Launcher.Screen());
			if (!isRunning)
			{
				break;
			}
		}
	}
}
