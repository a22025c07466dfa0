/// <summary>
/// In-match camera modes.
/// </summary>
public enum CAMERA_TYPES
{
	STEADY,
	SMOOTH_FOLLOW_BALL,
	SHOW_UMPIRE_DECISION,
	SWITCH_TO_NEAREST_STADIUM_CAMERA
}
