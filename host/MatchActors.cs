using UnityEngine;

/// <summary>
/// The match scenes' players and their props: batsmen, bowler, keeper, fielders, ball and stumps.
/// </summary>
public static class MatchActors
{
	public static void Build()
	{
	}
}
