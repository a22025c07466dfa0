/// <summary>
/// Bowling style. The value indexes BallScript's per-style speed tables, and the name is saved as text.
/// </summary>
public enum BOWLER_TYPE
{
	FAST_BOWLER,
	MEDIUM_FAST_BOWLER,
	SPIN_BOWLER,
	NONE
}
