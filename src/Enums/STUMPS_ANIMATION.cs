/// <summary>
/// How the stumps break.
/// </summary>
public enum STUMPS_ANIMATION
{
	FAST_BALL_1,
	SPIN_BALL_1,
	SPIN_BALL_2
}
