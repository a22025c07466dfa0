/// <summary>
/// Power-ups, in the order of their IMAGE_TYPE button pairs from 191 and of GameManager.StoreProducts.
/// </summary>
public enum STORE
{
	SPRING_BAT,
	VAMPIRE_BATSMAN,
	BAT_MAD_UMPIRE,
	JUMP_TO_SEMIFINAL,
	FIRE_BALL,
	SPEED_BALL,
	BALL_MAD_UMPIRE
}
