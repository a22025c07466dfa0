using UnityEngine;

/// <summary>
/// The match scenes' batsmen: the striker, the runner and the slow-motion replay.
/// </summary>
public static class MatchBatsmen
{
	public static void Build()
	{
	}
}
