/// <summary>
/// Score and decision effects. The first fourteen follow IMAGE_TYPE.TEX_EFFECT_1_RUN onwards, since EffectHandler draws (IMAGE_TYPE)(557 + effect).
/// </summary>
public enum EFFECTS
{
	EFFECT_1_RUN,
	EFFECT_2_RUNS,
	EFFECT_3_RUNS,
	EFFECT_4_RUNS,
	EFFECT_6_RUNS,
	EFFECT_50_RUNS,
	EFFECT_100_RUNS,
	EFFECT_FREE_HITS,
	EFFECT_NO_BALL,
	EFFECT_NOT_OUT,
	EFFECT_OUT,
	EFFECT_POWER_PLAY,
	EFFECT_RUN_OUT,
	EFFECT_WIDE,
	NONE,
	DUCK_ANIMATION
}
