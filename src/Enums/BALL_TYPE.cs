/// <summary>
/// Kind of a delivery, a legal one or an extra; saved as numbers in the match record.
/// </summary>
public enum BALL_TYPE
{
	NO_BALL,
	WIDE_BALL,
	GOOD_BALL
}
