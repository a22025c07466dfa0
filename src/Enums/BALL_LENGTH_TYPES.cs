/// <summary>
/// Delivery length, the index of the nearest BallIndicatorScript.BallLengthTypes marker; a higher value pitches shorter.
/// </summary>
public enum BALL_LENGTH_TYPES
{
	FULL_TOSS = 0,
	YORKER = 1,
	FULL_LENGTH = 2,
	GOOD_LENGTH = 3,
	BOUNCER = 4
}
