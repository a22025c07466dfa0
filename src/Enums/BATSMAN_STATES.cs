/// <summary>
/// Batsman animation states; each name is also the name of its clip in Resources/AnimationClips.
/// </summary>
public enum BATSMAN_STATES
{
	IDLE_STAND,
	RUN,
	CANCEL_RUN,
	SCOOP,
	SCOOP_RETURN,
	STRAIGHT_DRIVE,
	OFF_DRIVE,
	ON_DRIVE
}
