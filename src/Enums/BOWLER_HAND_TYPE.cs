/// <summary>
/// Bowling arm.
/// </summary>
public enum BOWLER_HAND_TYPE
{
	RIGHT_HAND_BOWLER,
	LEFT_HAND_BOWLER
}
