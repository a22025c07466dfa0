/// <summary>
/// Wicket-keeper actions.
/// </summary>
public enum WICKET_KEEPER_STATES
{
	APPEAL
}
