using System.Collections;
using UnityEngine;

public class Effects : MonoBehaviour
{
	//Variable Declaration...
	private static Effects _instance = null;
	/// <summary>
	/// Called on each GUI pass by EffectsGUI; while null, nothing is drawn.
	/// </summary>
	private CurrentState _currentEffect = null;
	public EFFECTS currentEffect = EFFECTS.NONE;
	public bool showEffect = false;
	private bool showDelayedEffect = false;

	//Effects Animations...
	private int rowCount = 3;
	private int colCount = 3;
	private int totalcell;
	private int framePerSeconds = 65;
	private float width;
	private float height;
	public Vector2 size = new Vector2();
	private Vector2 offset = new Vector2();

	private int index;
	private float waitTime;

	private float duck_X;
	public int Xpos;
	public int Ypos;


	public static Effects SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(Effects)) as Effects;
			}
			return _instance;
		}
	}

	void Start()
	{

	}


	//Effect displayer GUI....
	public void EffectsGUI()
	{

		//Effect Displayer...
		if (_currentEffect != null)
		{
			_currentEffect();

		}

	}

	//Display Effect after time function..
	public void DisplayEffectAfter(EFFECTS effect, float sec)
	{
		// The flag is cleared by DisplayEffect(NONE), so a delayed effect is dropped if effects
		// are reset before the wait ends.
		showDelayedEffect = true;
		StartCoroutine(EffectWait(effect, sec));
	}


	//Effect waiting time....
	IEnumerator EffectWait(EFFECTS effect, float sec)
	{
		yield return new WaitForSeconds(sec);
		if (showDelayedEffect == true)
		{
			DisplayEffect(effect);
		}

	}


	//Effect display function where effect is displayed on screen....


	public void DisplayEffect(EFFECTS effect)
	{
		currentEffect = effect;
		showEffect = true;

		switch (currentEffect)
		{
		case EFFECTS.NONE:
			{
				// Ends the drawing, resets the 3D effect, stops the crowd sounds and stops every
				// pending coroutine of this component, including delayed effects.
				showEffect = false;
				_currentEffect = null;

				EffectHandler.SharedInstance.resetEffectVariables();

				//Stopping crowd sounds when effects end.
				InGamecontroller.SharedInstance.stopCrowdSounds();

				showDelayedEffect = false;
				StopAllCoroutines();
				break;
			}

		case EFFECTS.DUCK_ANIMATION:
			{
				_currentEffect = new CurrentState(duckAnimation);
				totalcell = rowCount * colCount;
				width = Images.getTexture(IMAGE_TYPE.TEX_DUCK_SPRITE).width;
				height = Images.getTexture(IMAGE_TYPE.TEX_DUCK_SPRITE).height;
				// The size is in pixels per sprite cell, for example a 465x345 sheet gives
				// 155x115.
				size = new Vector2(width / colCount, height / rowCount);
				duck_X = 0.0f;
				waitTime = 0.0f;
			}
			break;


		//default for diplaying effect with Image.
		default:
			{
				_currentEffect = new CurrentState(diplayEffect);

				if (GameManager.SharedInstance.isFunMode == true && InGamecontroller.SharedInstance != null && currentEffect <= EFFECTS.EFFECT_3_RUNS)
				{
					// In fun mode, the 1, 2 and 3 run effects end on their own after 1.5 s.
					StartCoroutine(effectWaittime(1.5f));
				}

				break;
			}

		}


	}

	//effect waiting time...
	IEnumerator effectWaittime(float sec)
	{
		yield return new WaitForSeconds(sec);

		//effect animation waiting completed for the specified time

		//setting game state to PITCH again
		showEffect = false;

		if ((InGamecontroller.SharedInstance != null) && (currentEffect <= EFFECTS.EFFECT_3_RUNS))
		{
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
		}
		DisplayEffect(EFFECTS.NONE);


	}



	//GUI Effect Animation...

	//Display duck effects
	private void duckAnimation()
	{
		// Both counters advance per GUI call, not per second, so how long the duck runs depends on
		// how often this is called.
		duck_X += 5.0f;
		waitTime = waitTime + 0.01f;
		// With waitTime 0.2, 0.2*65 = 13 and 13 % 9 = 4, which is column 1, row 1, so the offset
		// is (-size.x, -size.y).
		index = (int)(waitTime * framePerSeconds) % (rowCount * colCount);
		index = index % totalcell;
		offset.x = ((index % colCount) * -size.x);
		offset.y = ((index / colCount) * -size.y);

		// The group is one cell in size, so drawing the whole sheet at a negative offset shows
		// only the chosen cell.
		gui.BeginGroup(808, 450, size.x, size.y, ""); // Group Begin
		gui.DrawTexture(offset.x, offset.y, 465, 345, IMAGE_TYPE.TEX_DUCK_SPRITE);
		gui.EndGroup(); // Group End

		//setting the gamestate back to bat out..
		if ((duck_X >= Screen.width) && (InGamecontroller.SharedInstance.currentState == INGAME_STATES.BATSMAN_EXIT_GROUND))
		{
			// The game status is checked after an over change, when the overs are done, on ten
			// wickets, or when the target is reached in the second innings.
			if (GameManager.SharedInstance.OverChange || InGamecontroller.SharedInstance.NoOfOversDone >= InGamecontroller.SharedInstance.TotalOversToPlay
				|| InGamecontroller.SharedInstance.WicketCount >= 10 ||
				(InGamecontroller.SharedInstance.inningChange && InGamecontroller.SharedInstance.CurrentMatchRuns >= InGamecontroller.SharedInstance.TargetRuns))
			{
				if (InGamecontroller.SharedInstance.inningChange && InGamecontroller.SharedInstance.CurrentMatchRuns >= InGamecontroller.SharedInstance.TargetRuns)
				{
					// MatchEnd is cleared before the status check when the target has been chased.
					InGamecontroller.SharedInstance.MatchEnd = false;
				}
				InGamecontroller.SharedInstance.CheckGameStatus();
			}
			DisplayEffect(EFFECTS.NONE);
		}
		else if (InGamecontroller.SharedInstance.currentState != INGAME_STATES.BATSMAN_EXIT_GROUND)
		{
			//setting the effect back to none....
			DisplayEffect(EFFECTS.NONE);
		}

	}

	//Display all effects.

	private void diplayEffect()
	{
		switch (currentEffect)
		{
		case EFFECTS.EFFECT_1_RUN:
			gui.DrawTexture(335, 0, 206, 174, IMAGE_TYPE.FHC_TEX_EFFECT_1_RUN);
			break;
		case EFFECTS.EFFECT_2_RUNS:
			gui.DrawTexture(335, 0, 206, 174, IMAGE_TYPE.FHC_TEX_EFFECT_2_RUNS);
			break;
		case EFFECTS.EFFECT_3_RUNS:
			gui.DrawTexture(335, 0, 206, 174, IMAGE_TYPE.FHC_TEX_EFFECT_3_RUNS);
			break;
		case EFFECTS.EFFECT_4_RUNS:
			gui.DrawTexture(385, 0, 212, 175, IMAGE_TYPE.FHC_TEX_EFFECT_4_RUNS);
			break;
		case EFFECTS.EFFECT_6_RUNS:
			gui.DrawTexture(385, 0, 212, 175, IMAGE_TYPE.FHC_TEX_EFFECT_6_RUNS);
			break;
		case EFFECTS.EFFECT_50_RUNS:
			gui.DrawTexture(335, 0, 206, 174, IMAGE_TYPE.FHC_TEX_EFFECT_50_RUNS);
			break;
		case EFFECTS.EFFECT_100_RUNS:
			gui.DrawTexture(335, 0, 206, 150, IMAGE_TYPE.FHC_TEX_EFFECT_100_RUNS);
			break;
		case EFFECTS.EFFECT_FREE_HITS:
			gui.DrawTexture(357, 0, 278, 255, IMAGE_TYPE.FHC_TEX_EFFECT_FREE_HITS);
			break;
		case EFFECTS.EFFECT_OUT:
			gui.DrawTexture(360, 0, 255, 144, IMAGE_TYPE.FHC_TEX_EFFECT_OUT);
			break;
		case EFFECTS.EFFECT_NOT_OUT:
			gui.DrawTexture(367, 0, 268, 255, IMAGE_TYPE.FHC_TEX_EFFECT_NOT_OUT);
			break;
		case EFFECTS.EFFECT_RUN_OUT:
			gui.DrawTexture(360, 0, 255, 255, IMAGE_TYPE.FHC_TEX_EFFECT_RUN_OUT);
			break;
		case EFFECTS.EFFECT_NO_BALL:
			gui.DrawTexture(355, 0, 325, 255, IMAGE_TYPE.FHC_TEX_EFFECT_NO_BALL);
			break;
		case EFFECTS.EFFECT_WIDE:
			gui.DrawTexture(367, 0, 266, 115, IMAGE_TYPE.FHC_TEX_EFFECT_WIDE);
			break;
		case EFFECTS.EFFECT_POWER_PLAY:
			gui.DrawTexture(365, 0, 206, 66, IMAGE_TYPE.FHC_TEX_EFFECT_POWER_PLAY);
			break;
		}
	}


	//Delay call function...
	IEnumerator DelayCall(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
	}


	//defining function pointer to be called depending on state
	delegate void CurrentState();
}
