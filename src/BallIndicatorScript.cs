/*
 * Sets up each bowled delivery: where the ball pitches, how fast it is bowled and which way it
 * spins, and draws the speed meter and spin display. When the player bats, the computer bowls:
 * initCursorPos picks a random length, setBowlingSpeed moves the meter to a random target, and
 * SetSpinDirection rolls a spin. Each of these steps moves the in-game state on through
 * SET_BOWLING_SPEED, SET_SPIN_DIR and START_BOWLING. When the player bowls, taps place the cursor,
 * a button reads the nearest length marker, the meter swings until pressed, and the spin is copied
 * from the controller. The auto* methods set length, speed and spin from a delivery type from 1 to
 * 8.
 */
using UnityEngine;

public class BallIndicatorScript : MonoBehaviour
{
#region SINGLETON PATTERN
	/// <summary>
	/// Looked up with FindObjectOfType on first access, and looked up again on every access while
	/// it is still null.
	/// </summary>
	private static BallIndicatorScript _instance = null;
	
	public static BallIndicatorScript SharedInstance {
		get { 
			
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(BallIndicatorScript)) as BallIndicatorScript;
				
			}
			return _instance;
		}
	}
#endregion

	public int indicatorLength=1;
	public float indicatorSpeed=0.5f;
	public float indicatorCurrentValue;

	/// <summary>
	/// Set in Start. Random.Range with ints excludes its upper bound.
	/// </summary>
	private int bowlingMaxSpeed = 0;
	private int bowlingMinSpeed = 0;
	private int bowlingSpeedSpan = 0;

	/// <summary>
	/// Kept within -2..2 by the methods here. DisplayIndicator turns it into a strip index from 0
	/// to 4.
	/// </summary>
	private int ballSpinDirection = 0;

	public Transform[] BallLengthTypes;
	public Transform BallCursorTrans;
	public BALL_LENGTH_TYPES ballLenghtType;
	
	
	/// <summary>
	/// Top-left corner of the meter group in GUI coordinates.
	/// </summary>
	public Vector2 pos = new Vector2(0, 115);
	public Vector2 size;
	
	public Transform swipeIndicator;
	public bool isNoBall=false;
	public bool isWideBall=false;


	public Texture2D dialTex;
	public Texture2D needleTex;
	
	public Vector2 dialPos;

	public float topSpeed;
	public float stopAngle;
	public float topSpeedAngle;
	public float speed;

	public float xposNeedle;
	
	public int Xpos;
	public int Ypos;
	public int WD;
	public int HT;

	public float maxValue;


	void Start ()
	{
		// Gives a maximum of 160..399 and a minimum of 10..99, so the span is between 61 and 389.
		bowlingMaxSpeed = Random.Range (160, 400);
		bowlingMinSpeed = Random.Range (10, 100);
		size = new Vector2 (40, indicatorLength);
		bowlingSpeedSpan = bowlingMaxSpeed - bowlingMinSpeed;
		// Needs a GameObject tagged Ball_Cursor in the scene. If there is none, the lookup returns
		// null and reading .transform throws.
		BallCursorTrans = GameObject.FindGameObjectWithTag ("Ball_Cursor").transform;

		xposNeedle = 49.16f;
		topSpeed = 100;
		stopAngle = -285;
		topSpeedAngle = -430;
	}
	
	public void DisplayIndicator ()
	{

		// A zero meter value tells setBowlingSpeed to roll a new target on its next call.
		if (InGamecontroller.SharedInstance.currentState == INGAME_STATES.SHOW_PITCH) {
			indicatorCurrentValue = 0;
		}
		if (!InGamecontroller.SharedInstance.isPlayerBatting) {
			// The meter group is 89 by 262 and is drawn only when the player is bowling.
			gui.BeginGroup (pos.x, pos.y, 89, 262);
			gui.DrawTexture (0, 0, 89, 262, IMAGE_TYPE.Bk_Tex_Ingame_BowlingSpeed_Indicator);
			// The clip window moves down by size.y * value, and the texture inside it is drawn up
			// by the same amount.
			gui.BeginGroup (0.85f, 25.75f + size.y * indicatorCurrentValue, size.x, size.y);
			gui.DrawTexture (0, -size.y * indicatorCurrentValue, size.x, size.y, IMAGE_TYPE.NONE);
			gui.EndGroup ();
			// The speed marker rises as the value grows. With indicatorLength 1 and a value of
			// 0.5, it is drawn at y 184.5.
			gui.DrawTexture (34, 185 - size.y * indicatorCurrentValue, 40, 20, IMAGE_TYPE.Bk_Tex_Ingame_BallSpeed_Indicator);
	
	
			gui.BeginGroup (0, 0, 21, 40);
			// The spin strip is 113 wide and the window shows 21 of it. A spin direction of -2..2
			// gives an index of 0..4, so the strip shifts by 0..84.
			gui.DrawTexture (-21 * Mathf.Abs (-2 - ballSpinDirection), 0, 113, 40, IMAGE_TYPE.NONE);
			gui.EndGroup ();
	
			// A direction of -2 gives index 0 and 2 gives index 4. Any index outside 0..4 draws no
			// ball marker, because the switch has no default.
			int spinIndex = Mathf.Abs (-2 - ballSpinDirection);
	
			// The five ball positions form an arc. x goes 0, 14, 34, 51, 68, and the base y is
			// lowest in the middle (200) and highest at the ends (212).
			switch (spinIndex) {
			case 0:
				gui.DrawTexture (0, 212 + spinIndex, 21, 21, IMAGE_TYPE.Bk_Tex_Ingame_Spin_Ball_Display);
				break;
			case 1:
				gui.DrawTexture (14, 204 + spinIndex, 21, 21, IMAGE_TYPE.Bk_Tex_Ingame_Spin_Ball_Display);
				break;
			case 2:
				gui.DrawTexture (34, 200 + spinIndex, 21, 21, IMAGE_TYPE.Bk_Tex_Ingame_Spin_Ball_Display);
				break;
			case 3:
				gui.DrawTexture (51, 204 + spinIndex, 21, 21, IMAGE_TYPE.Bk_Tex_Ingame_Spin_Ball_Display);
				break;
			case 4:
				gui.DrawTexture (68, 212 + spinIndex, 21, 21, IMAGE_TYPE.Bk_Tex_Ingame_Spin_Ball_Display);
				break;
			}
	
	
			gui.EndGroup ();
		}
	}

	/// <summary>
	/// Returns the marker closest to the cursor, skipping null entries and keeping the first one on
	/// ties. The array order must match the enum order. An empty or all-null array returns
	/// (BALL_LENGTH_TYPES)-1.
	/// </summary>
	public BALL_LENGTH_TYPES GetBallLengthType ()
	{
		float minDistance = Mathf.Infinity;
		int nearestIndex = -1;
		for (int i = 0; i < BallLengthTypes.Length; i++) {
			if (BallLengthTypes [i] != null) {
				float distance = Vector3.Distance (BallLengthTypes [i].transform.position, BallCursorTrans.position);
				if (distance < minDistance) {
					minDistance = distance;
					nearestIndex = i;
				}
			}
		}
		return (BALL_LENGTH_TYPES)nearestIndex;
	}

	public void initCursorPos ()
	{

		if (GameManager.SharedInstance.isButtonMode || GameManager.SharedInstance.isFunMode) {

			// Index 0..2.
			ballLenghtType = (BALL_LENGTH_TYPES)Random.Range (0, 3);
		}
		else {
			// A spin bowler gets 0..2. Any other bowler has a 70% chance of 0..3 and a 30% chance
			// of 0..4, so index 4 comes up about 6% of the time.
			ballLenghtType = (BowlerScript.SharedInstance.bowlerType == BOWLER_TYPE.SPIN_BOWLER) ? (BALL_LENGTH_TYPES)Random.Range (0, 3) : (BALL_LENGTH_TYPES)Random.Range (0, 4 + (Random.Range (0, 100) < 70 ? 0 : 1));
			
		}
		Vector3 pos;
		// A full toss gets a tighter jitter (±2 in x, ±1 in z) than other lengths (±3, ±2). Height
		// is always 0.
		if (ballLenghtType == BALL_LENGTH_TYPES.FULL_TOSS) {
			pos = new Vector3 (BallLengthTypes [(int)ballLenghtType].position.x + Random.Range (-2.0f, 2.0f), 0f, BallLengthTypes [(int)ballLenghtType].position.z + Random.Range (-1.0f, 1.0f));
		}
		else {
			pos = new Vector3 (BallLengthTypes [(int)ballLenghtType].position.x + Random.Range (-3.0f, 3.0f), 0f, BallLengthTypes [(int)ballLenghtType].position.z + Random.Range (-2.0f, 2.0f));
		}
		BallCursorTrans.position = pos;
	}

	/// <summary>
	/// Types 1, 2, 4, 5 and 7 pick index 1 or 2. Types 3 and 8 give a bouncer, and 6 a yorker with
	/// the tighter jitter. Any other value leaves the length and the cursor as they were.
	/// </summary>
	public void autoSetCursorPos (int deliveryType)
	{
		switch (deliveryType) {
		case 1:
			ballLenghtType = (BALL_LENGTH_TYPES)Random.Range (1, 3);
			Vector3 pos = new Vector3 (BallLengthTypes [(int)ballLenghtType].position.x + Random.Range (-3.0f, 3.0f), 0f, BallLengthTypes [(int)ballLenghtType].position.z + Random.Range (-2.0f, 2.0f));
			BallCursorTrans.position = pos;
			break;
		
		case 2:
			ballLenghtType = (BALL_LENGTH_TYPES)Random.Range (1, 3);
			pos = new Vector3 (BallLengthTypes [(int)ballLenghtType].position.x + Random.Range (-3.0f, 3.0f), 0f, BallLengthTypes [(int)ballLenghtType].position.z + Random.Range (-2.0f, 2.0f));
			BallCursorTrans.position = pos;
			break;
		case 3:
			ballLenghtType = BALL_LENGTH_TYPES.BOUNCER;
			pos = new Vector3 (BallLengthTypes [(int)ballLenghtType].position.x + Random.Range (-3.0f, 3.0f), 0f, BallLengthTypes [(int)ballLenghtType].position.z + Random.Range (-2.0f, 2.0f));
			BallCursorTrans.position = pos;
			break;

		case 4:
			ballLenghtType = (BALL_LENGTH_TYPES)Random.Range (1, 3);
			pos = new Vector3 (BallLengthTypes [(int)ballLenghtType].position.x + Random.Range (-3.0f, 3.0f), 0f, BallLengthTypes [(int)ballLenghtType].position.z + Random.Range (-2.0f, 2.0f));
			BallCursorTrans.position = pos;
			break;
		case 5:
			ballLenghtType = (BALL_LENGTH_TYPES)Random.Range (1, 3);
			pos = new Vector3 (BallLengthTypes [(int)ballLenghtType].position.x + Random.Range (-3.0f, 3.0f), 0f, BallLengthTypes [(int)ballLenghtType].position.z + Random.Range (-2.0f, 2.0f));
			BallCursorTrans.position = pos;
			break;
		case 6:
			ballLenghtType = BALL_LENGTH_TYPES.YORKER;
			pos = new Vector3 (BallLengthTypes [(int)ballLenghtType].position.x + Random.Range (-2.0f, 2.0f), 0f, BallLengthTypes [(int)ballLenghtType].position.z + Random.Range (-1.0f, 1.0f));
			BallCursorTrans.position = pos;
			break;
		case 7:
			ballLenghtType = (BALL_LENGTH_TYPES)Random.Range (1, 3);
			pos = new Vector3 (BallLengthTypes [(int)ballLenghtType].position.x + Random.Range (-3.0f, 3.0f), 0f, BallLengthTypes [(int)ballLenghtType].position.z + Random.Range (-2.0f, 2.0f));
			BallCursorTrans.position = pos;
			break;
		case 8:
			ballLenghtType = BALL_LENGTH_TYPES.BOUNCER;
			pos = new Vector3 (BallLengthTypes [(int)ballLenghtType].position.x + Random.Range (-3.0f, 3.0f), 0f, BallLengthTypes [(int)ballLenghtType].position.z + Random.Range (-2.0f, 2.0f));
			BallCursorTrans.position = pos;
			break;
		}
	}
	
	public void setBallCursor ()
	{
		// Spin is cleared each time the cursor step runs, before the spin step sets it again.
		ballSpinDirection = 0;
		if (InGamecontroller.SharedInstance.isPlayerBatting) {
			initCursorPos ();
			InGamecontroller.SharedInstance.setCurrentInGameStateTo (INGAME_STATES.SET_BOWLING_SPEED);
		} else {

			BallCursor.SharedInstance.BallCursorUpdate ();
			// Taps that land inside any of these screen rectangles, or a back-key press, don't
			// move the cursor.
			if (!gui.Contains (0, 20, 100, 100) &&
			    !gui.Contains (768, 403, 110, 130) &&
			    !gui.Contains (785, 550, 350, 100) &&
			    !gui.Contains (0, 0, 150, 150) && 
			    !gui.Contains (893, 533, 150, 150) && 
			    !gui.Contains (10, 228, 83, 66) && 
			    !gui.Contains (135, 575, 100, 100) && 
			    !gui.Contains (0, 562, 181, 79) && 
			    !gui.Contains (700, 581, 250, 52) && 
			    !gui.Contains (26, 20, 41, 41) && 
			    !gui.Contains (122, 27, 26, 31) &&
			    !gui.Contains (120, 560, 100, 200) && 
			    !gui.Contains (0, 560, 100, 200) && !gui.isBackKeyPressed) {
				TapControl.SharedInstance.UpdateTap ();
			}
			// Both invisible buttons confirm the pitch spot, and the length is read from where the
			// cursor is.
			if (gui.Button (125, 275, 670, 90, "", GUIStyle.none) || gui.Button (260, 365, 700, 270, "", GUIStyle.none)) {
				ballLenghtType = GetBallLengthType ();
				InGamecontroller.SharedInstance.setCurrentInGameStateTo (INGAME_STATES.SET_BOWLING_SPEED);
			}
		}
	}

	public void setBowlingSpeed ()
	{
		if (InGamecontroller.SharedInstance.isPlayerBatting) {

			// A target is rolled only while the meter is at zero. An int from 1..99 below 95 (94
			// of 99 values), or fun mode, caps the target at 0.84. Otherwise it can reach 0.92.
			if (indicatorCurrentValue == 0) {
			


				if ((Random.Range (1, 100) < 95 || GameManager.SharedInstance.isFunMode) ) {
					maxValue = Random.Range (0.4f, 0.84f);
				} else {
					maxValue = Random.Range (0.4f, 0.92f);
				}
			} 

			// The Lerp factor grows with Time.time. Once it reaches 1, which is after one second
			// when indicatorSpeed is 0.5, the value lands exactly on maxValue and the next check
			// passes.
			indicatorCurrentValue = Mathf.Lerp (indicatorCurrentValue, maxValue, 2 * indicatorSpeed * Time.time);
		

			if (indicatorCurrentValue >= maxValue) {
				InGamecontroller.SharedInstance.setCurrentInGameStateTo (INGAME_STATES.SET_SPIN_DIR);
			}
		} else {

			// Swings from 0 to 1 and back over two seconds until the button is pressed.
			indicatorCurrentValue = Mathf.PingPong (Time.time, 1.0f);
			if (gui.Button (0, 75, 135, 278, "", GUIStyle.none)) {

				InGamecontroller.SharedInstance.setCurrentInGameStateTo (INGAME_STATES.SET_SPIN_DIR);
			}
		}
		// A value of 0.85 or more is a no-ball. For example, a target of 0.9 gives a no-ball,
		// while 0.84 does not.
		isNoBall=indicatorCurrentValue >= 0.85f?true:false;
	}
	public int GetBowlingspeed(){

		// This rerolls bowlingMaxSpeed (160..399) on every call. It does not update
		// bowlingSpeedSpan.
		bowlingMaxSpeed = Random.Range (160, 400);
				return  bowlingMaxSpeed;
		}
	/// <summary>
	/// Types 3 and 7 give 160..224, type 6 gives 225..399, type 8 gives 300..399 and the rest give
	/// 160..399. Any other type leaves the value as it was.
	/// </summary>
	public void autoSetBowlingSpeed (int deliveryType)
	{
		switch (deliveryType) {
		case 1:
			bowlingMaxSpeed = Random.Range (160, 400);
			break;
		case 2:
			bowlingMaxSpeed = Random.Range (160, 400);
			break;
		case 3:
			bowlingMaxSpeed = Random.Range (160, 225);
			break;
		case 4:
			bowlingMaxSpeed = Random.Range (160, 400);
			break;
		case 5:
			bowlingMaxSpeed = Random.Range (160, 400);
			break;
		case 6:
			bowlingMaxSpeed = Random.Range (225, 400);
			break;
		case 7:
			bowlingMaxSpeed = Random.Range (160, 225);
			break;
		case 8:
			bowlingMaxSpeed = Random.Range (300, 400);
			break;
		}
	}

	/// <summary>
	/// A full toss is never given spin. Only the batting branch changes the game state here.
	/// </summary>
	public void SetSpinDirection ()
	{

		if (InGamecontroller.SharedInstance.isPlayerBatting) {
			if (ballLenghtType == BALL_LENGTH_TYPES.FULL_TOSS) {
				ballSpinDirection = 0;
			} else {
				ballSpinDirection = Random.Range (-2, 3);
			}

			InGamecontroller.SharedInstance.setCurrentInGameStateTo (INGAME_STATES.START_BOWLING);
		} else {
			ballSpinDirection = InGamecontroller.SharedInstance.tempSpinDirection;
		}

	}

	public int getSpinDirection ()
	{
		return ballSpinDirection;
	}

	/// <summary>
	/// The int upper bounds are exclusive, so type 1 gives -2..1 and type 3 gives -1 or 0. For
	/// types 2 and 7, 50 of the 99 rolls give -1. Any other type leaves the spin as it was.
	/// </summary>
	public void autoSetSpinDirection (int deliveryType)
	{
		switch (deliveryType) {
		case 1:
			ballSpinDirection = Random.Range (-2, 2);
			break;
		
		case 2:
			ballSpinDirection = Random.Range (1, 100) <= 50 ? -1 : 1;
			break;

		case 3:
			ballSpinDirection = Random.Range (-1, 1);
			break;
		case 4:
			ballSpinDirection = 1;
			break;
		case 5:
			ballSpinDirection = -1;
			break;
		case 6:
			ballSpinDirection = 0;
			break;
		case 7:
			ballSpinDirection = Random.Range (1, 100) <= 50 ? -1 : 1;
			break;
		case 8:
			ballSpinDirection = 1;
			break;
		}
	}
}
