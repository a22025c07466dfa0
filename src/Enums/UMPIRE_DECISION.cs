/// <summary>
/// The umpire's signal. IDLE is 0: any other value is a decision; Umpire.animationClip is in this order.
/// </summary>
public enum UMPIRE_DECISION
{
	IDLE,
	OUT,
	NO_BALL,
	WIDE,
	FOUR,
	SIX,
	NODDING,
	FREE_HIT,
	BYE,
	LEG_BYE,
	POWER_PLAY,
	THIRD_UMPIRE
}
