/// <summary>
/// Timing of a shot, the index of the nearest BallScript.shotAccuracyTypes marker; NONE before a shot.
/// </summary>
public enum SHOT_ACCURACY
{
	NONE = -1,
	EARLY,
	PERFECT,
	LATE
}
