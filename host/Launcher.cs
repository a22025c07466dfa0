using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Does Unity's part for the game: registers the scene builders, loads MainMenu on a 960x640
/// screen and runs frames for each typed command. The tests drive the game through it too.
/// </summary>
public static class Launcher
{
	/// <summary>Frames run after an input, so the screen it leads to is drawn.</summary>
	const int SettleFrames = 3;

	/// <summary>The tags of the match scene's solid colliders; every other tagged collider is a trigger.</summary>
	static readonly string[] SolidTags = { "Ground", "Stumps", "Fielder_Body", "BatsMan" };

	public static void Start(string prefsPath)
	{
		Engine.Reset();
		UnityEngine.Screen.SetResolution(960, 640, true);
		PlayerPrefs.Open(prefsPath);
		Engine.RegisterScene("MainMenu", MainMenuScene.Build);
		foreach (string scene in new string[] { "QuickPlayMode", "StoryMode", "ChallengeMode", "InGame", "FunGame" })
		{
			Engine.RegisterScene(scene, MatchScene.Build);
		}
		Application.LoadLevel("MainMenu");
		Frames(SettleFrames);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.QuitRequested; i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// Runs one typed command; false once the game has quit.
	/// </summary>
	public static bool Run(string command)
	{
		string[] words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return !Engine.QuitRequested;
		}
		float[] numbers = new float[words.Length - 1];
		for (int i = 1; i < words.Length; i++)
		{
			float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i - 1]);
		}
		switch (words[0])
		{
		case "tap":
			Engine.PointerDown(numbers[0], numbers[1]);
			Frames(1);
			Engine.PointerUp(numbers[0], numbers[1]);
			Frames(1 + SettleFrames);
			break;
		case "swipe":
			Engine.PointerDown(numbers[0], numbers[1]);
			Frames(1);
			for (int step = 1; step <= 5; step++)
			{
				Engine.PointerMove(numbers[0] + (numbers[2] - numbers[0]) * step / 5f, numbers[1] + (numbers[3] - numbers[1]) * step / 5f);
				Frames(1);
			}
			Engine.PointerUp(numbers[2], numbers[3]);
			Frames(1 + SettleFrames);
			break;
		case "back":
			Engine.PressEscape();
			Frames(1 + SettleFrames);
			break;
		case "wait":
			Frames((int)Math.Round(numbers[0] / Engine.FrameSeconds));
			break;
		case "touch":
			if (BallScript.SharedInstance != null)
			{
				Engine.Touch(BallScript.SharedInstance.gameObject, words[1], Array.IndexOf(SolidTags, words[1]) < 0);
			}
			Frames(1 + SettleFrames);
			break;
		case "screen":
			break;
		case "quit":
			Application.Quit();
			break;
		default:
			Console.WriteLine("commands: tap X Y, swipe X1 Y1 X2 Y2, back, wait SECONDS, touch TAG, screen, quit");
			break;
		}
		return !Engine.QuitRequested;
	}

	/// <summary>
	/// The states and what the last frame drew: labels and buttons with their layout rects, and the
	/// 3D texts in view.
	/// </summary>
	public static string Screen()
	{
		StringBuilder text = new StringBuilder("state: " + GameStates.currentState);
		if (InGamecontroller.SharedInstance != null)
		{
			text.Append("  match: " + InGamecontroller.SharedInstance.currentState);
		}
		text.Append('\n');
		HashSet<string> shown = new HashSet<string>();
		foreach (GUIRecord record in Engine.LastDrawn)
		{
			if (record.kind == "texture")
			{
				continue;
			}
			string content = record.kind == "label" || record.kind == "text" ? "\"" + record.text.Replace("\n", "\\n") + "\"" : record.text;
			string line = record.kind == "text" ? "  text    " + content : string.Format(CultureInfo.InvariantCulture, "  {0,-7} {1} ({2:0},{3:0},{4:0},{5:0})", record.kind, content, record.rect.x, record.rect.y, record.rect.width, record.rect.height);
			if (shown.Add(line))
			{
				text.Append(line).Append('\n');
			}
		}
		return text.ToString();
	}

	/// <summary>
	/// The labels the last frame drew.
	/// </summary>
	public static List<string> Labels()
	{
		List<string> labels = new List<string>();
		foreach (GUIRecord record in Engine.LastDrawn)
		{
			if (record.kind == "label")
			{
				labels.Add(record.text);
			}
		}
		return labels;
	}
}
