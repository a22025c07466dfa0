using UnityEngine;

/// <summary>
/// The match scenes' fielding side and the ball: bowler, keeper, fielders, ball, pitch marker and stumps.
/// </summary>
public static class MatchActors
{
	public static void Build()
	{
	}
}
