/// <summary>
/// Delivery length, the index of the nearest BallIndicatorScript.BallLengthTypes marker; a higher value pitches shorter.
/// </summary>
public enum BALL_LENGTH_TYPES
{
	FULL_TOSS = 0,
	YORKER = 1,
	BOUNCER = 4
}
