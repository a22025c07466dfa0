/// <summary>
/// Wicket-keeper actions.
/// </summary>
public enum WICKET_KEEPER_STATES
{
	IDLE,
	COLLECT_BALL,
	DIVE,
	STUMPING,
	APPEAL
}
