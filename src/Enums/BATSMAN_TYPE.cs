/// <summary>
/// Batting hand. Player records name it RIGH_HAND_BAT/LEFT_HAND_BAT, the batting scripts RH_BATSMAN/LH_BATSMAN.
/// </summary>
public enum BATSMAN_TYPE
{
	RIGH_HAND_BAT,
	LEFT_HAND_BAT,
	RH_BATSMAN = RIGH_HAND_BAT,
	LH_BATSMAN = LEFT_HAND_BAT
}
