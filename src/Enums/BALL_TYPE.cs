/// <summary>
/// Extras of a delivery; saved as numbers in the match record.
/// </summary>
public enum BALL_TYPE
{
	NO_BALL,
	WIDE_BALL
}
