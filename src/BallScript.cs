/*
 * Simulates the cricket ball for one delivery and the play after it, and passes each outcome on to
 * the scene's other shared singletons. FixedUpdate moves the ball in phases keyed on useTranslate:
 * it translates toward the cursor while useTranslate is 1. The first collision sets it to 0, and
 * the next physics step applies a single bounce or fire-ball impulse and then sets it to -1.
 * Collisions and triggers with tagged objects set flags such as isHitToBat, isHitToBody,
 * ishitToStump, isBallGrounded and isHitToBoundaryLine, and later handlers check those flags so
 * each event acts only once per delivery. resetBallVariables must run before each delivery to
 * clear the flags, make the body kinematic and put the ball back at the bowler's release point.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class BallScript : MonoBehaviour
{
	public GameObject Batsman_SlowMotionObj;
	public Transform BallCursor;

	/// <summary>
	/// Read from BallIndicatorScript in Start. It scales the bounce impulse in FixedUpdate and the
	/// shot force in OnBatHit and in the vampire-power branch.
	/// </summary>
	public int bowlingSpeed;
	/// <summary>
	/// Phase switch for FixedUpdate. 1 means translate toward target every step, 0 means apply the
	/// bounce impulse once, and -1 means leave the ball to physics. Start sets -1, and
	/// OnCollisionEnter moves it from 1 to 0.
	/// </summary>
	public int useTranslate;
	public Transform target;

	public bool isInAccuracyZone;
	public bool isBallGrounded;

	/// <summary>
	/// Cache filled lazily by SharedInstance.
	/// </summary>
	private static BallScript _instance;
	public Transform ballShadow;

	[HideInInspector]
	public Transform Accuracy_Ball;
	[HideInInspector]
	public Transform PitchCollider;
	[HideInInspector]
	public bool moveAccuracyBall;
	[HideInInspector]
	public bool isWideBall;
	[HideInInspector]
	public Transform FireBallHitPoint;

	[HideInInspector]
	public bool isActivateBowlerAsFielder;
	[HideInInspector]
	public int runIndex;

	[HideInInspector]
	public Transform[] shotAccuracyTypes;
	[HideInInspector]
	public SHOT_ACCURACY shotAccuracyType;
	[HideInInspector]
	public string shotAccuracyLabel;


	/// <summary>
	/// Copy of speed taken in Start. resetBallVariables restores it because
	/// setNearLobTrajectoryVariables overwrites speed.
	/// </summary>
	private float initialSpeed;
	private bool batBodyConflict;
	[HideInInspector]
	public float shotPowerPercent;

	[HideInInspector]
	public Transform WicketKeeperGlovesPosition;
	[HideInInspector]
	public bool isBallAtWicketKeeper;
	[HideInInspector]
	public bool throwBallOnStump;
	[HideInInspector]
	public bool ishitToStump;

	[HideInInspector]
	public bool isBallInFielderHand;
	[HideInInspector]
	public bool isFielderWaitingForBall;
	[HideInInspector]
	public bool isHitToBat;
	[HideInInspector]
	public bool isHitToBody;
	[HideInInspector]
	public bool isHitToBoundaryLine;
	[HideInInspector]
	public bool isUsedBatPos;
	private int FourCommentryIndex;
	private int runProbability;
	private float lerpPos;


	/// <summary>
	/// While true, FixedUpdate moves the ball along LobTrajectory toward
	/// WicketKeeperGlovesPosition.
	/// </summary>
	public bool isBallThrownAtWeeketKeeper;
	/// <summary>
	/// Reused buffer for the shadow position. Only its x and z follow the ball.
	/// </summary>
	private Vector3 shadowPosition = Vector3.zero;

	/// <summary>
	/// These three tables are indexed by (int)BowlerScript.SharedInstance.bowlerType.
	/// transLateSpeed and BounceSpeed hold five entries and spinOffset holds six, so a bowler type
	/// index above 4 fails on the first two.
	/// </summary>
	private float[] transLateSpeed = { 120, 120, 120, 120, 120 };
	private float[] BounceSpeed = { 0.7f, 0.65f, 0.6f, 0.6f, 0.6f };
	private float[] spinOffset = { 2.75f, 2.50f, 2.25f, 2f, 2.50f, 2.75f };
	private int layerMask = 1 << 9;

	/// <summary>
	/// Fraction of the lob covered per second in LobTrajectory. A value of 1 means the throw
	/// reaches the gloves in one second.
	/// </summary>
	public float speed = 1f;
	/// <summary>
	/// Extra height added at the midpoint of the lob arc.
	/// </summary>
	public float trajectoryHeight = 10;
	/// <summary>
	/// Vector3.zero marks that no lob is in progress. LobTrajectory records the real start on its
	/// first call, and resetBallVariables puts the marker back.
	/// </summary>
	private Vector3 startPos = Vector3.zero;

	public static bool isHittedOnSlow = false;

	void Start ()
	{
		transLateSpeed = new float[] { 120, 120, 120, 120, 120 };
		BounceSpeed = new float[] { 0.7f, 0.65f, 0.6f, 0.6f, 0.6f };
		spinOffset = new float[] { 2.75f, 2.50f, 2.25f, 2f, 2.50f, 2.75f };
		bowlingSpeed = BallIndicatorScript.SharedInstance.GetBowlingspeed ();
		// FindGameObjectWithTag returns null when no object has this tag, so the .transform access
		// then throws. The cursor also serves as the default translate target.
		BallCursor = GameObject.FindGameObjectWithTag ("Ball_Cursor").transform;
		target = BallCursor;
		useTranslate = -1;
		initialSpeed = speed;
	}


	/// <summary>
	/// Finds the first BallScript in the scene on first use and caches it. If none exists it
	/// returns null and searches again on the next access.
	/// </summary>
	public static BallScript SharedInstance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(BallScript)) as BallScript;
			}

			return _instance;
		}
	}

	public Transform getBallTransform ()
	{
		return transform;
	}

	/// <summary>
	/// Time.deltaTime inside FixedUpdate equals the fixed step, so both the translate speed and the
	/// lob advance per physics step.
	/// </summary>
	void FixedUpdate ()
	{
		if (useTranslate == 0) {
			isBallGrounded = false;
			isHitToBoundaryLine = false;


			// The fire-ball power aims straight at a named scene object. Its VelocityChange grows
			// with the distance to that point, because the offset vector is not normalised.
			if (InGamecontroller.SharedInstance.use_Power_FireBall) {
				FireBallHitPoint = GameObject.Find ("FireBallHitPoint").transform;
				transform.LookAt (FireBallHitPoint);
				Vector3 forwardDirection = FireBallHitPoint.position - transform.position;
				transform.GetComponent<Rigidbody> ().AddForce (bowlingSpeed * forwardDirection * Time.deltaTime, ForceMode.VelocityChange);
			} else {
				transform.rotation = Quaternion.Euler (0, 0, 0);
				// Pitch is -(19.5 / (5 - ballLenghtType)) degrees: ball length index 0 gives -3.9,
				// 2 gives -6.5 and 4 gives -19.5. Yaw is the spin direction times spinOffset for
				// the bowler type, for example 2.25 degrees at index 2. The reset on the line
				// above makes the z term read back as 0.
				transform.rotation = Quaternion.Euler (-(19.5f / (5 - (int)BallIndicatorScript.SharedInstance.ballLenghtType)), BallIndicatorScript.SharedInstance.getSpinDirection () * (spinOffset [(int)BowlerScript.SharedInstance.bowlerType]), transform.rotation.eulerAngles.z);
				Vector3 forwardDirection = transform.forward;
				// The VelocityChange is bowlingSpeed times BounceSpeed along the new forward. For
				// example, bowlingSpeed 30 with bowler type 0 adds 21 units per second.
				transform.GetComponent<Rigidbody> ().AddForce (bowlingSpeed * forwardDirection * BounceSpeed [(int)BowlerScript.SharedInstance.bowlerType], ForceMode.VelocityChange);
			}
	
			// Once the bounce has been applied the pitch collider is disabled, so the ball no
			// longer collides with it for the rest of the delivery. Setting -1 keeps the impulse
			// from being applied again.
			PitchCollider.GetComponent<Collider> ().enabled = false;
			useTranslate = -1;
		} else if (useTranslate == 1) {

			transform.LookAt (target);

			// Moves 120 units per second along the ball's local forward after LookAt. Setting
			// moveAccuracyBall lets shadowUpdate drag the accuracy marker along.
			transform.Translate (transLateSpeed [(int)BowlerScript.SharedInstance.bowlerType] * Vector3.forward * Time.deltaTime);
			moveAccuracyBall = true;
		}



		if (isBallThrownAtWeeketKeeper) {
			LobTrajectory (transform, WicketKeeperGlovesPosition);
			// Within 0.2 units the lob counts as caught. The isBallAtWicketKeeper check keeps the
			// catch handling from running on every later step.
			if (!isBallAtWicketKeeper && Vector3.Distance (transform.position, WicketKeeperGlovesPosition.position) <= 0.2f) {
				setBallAtWKeeper ();
			} 
			setRendererON ();
		}

		// Once caught, the ball is pinned to the gloves and hidden each step. Otherwise, while
		// fielding is active, the nearest fielder is re-activated every step.
		if (isBallAtWicketKeeper) {
			transform.position = WicketKeeperGlovesPosition.position;
			setRendererOff ();
			Fielder.MoveBowlerTowardBall = false;
		} else if (Fielder.fieldingActivated && !isBallThrownAtWeeketKeeper) {
			InGamecontroller.SharedInstance.ActivateNearFielder ();
			Fielder.MoveBowlerTowardBall = false;
		}
		shadowUpdate ();
	}

	/// <summary>
	/// A direct delivery reaching the keeper is handled once, through the first branch's guard. A
	/// thrown return takes the second branch whenever it is called, and FixedUpdate adds its own
	/// isBallAtWicketKeeper check before calling. Both branches schedule BOWLER_RETURN_BACK after
	/// 1.3 seconds unless the keeper is diving.
	/// </summary>
	void setBallAtWKeeper ()
	{
		moveAccuracyBall = false;
		StopCoroutine ("AIRunDelay");
		// Clearing AIRunDecision here is backed up by AIRunDelay itself: after its wait it sees
		// isBallAtWicketKeeper and leaves the decision false.
		InGamecontroller.SharedInstance.AIRunDecision = false;
		if (!isBallThrownAtWeeketKeeper && !isBallAtWicketKeeper) {
			isBallAtWicketKeeper = true;
			CameraManager.SharedInstance.setCurrentCameraTypeTo (CAMERA_TYPES.STEADY);
			WicketKeeper.SharedInstance.setWicketKeeperState ();

			if (!WicketKeeper.SharedInstance.isPlayingDive)
				SharedInstance.StartCoroutine (SharedInstance.setInGameState (1.3f, INGAME_STATES.BOWLER_RETURN_BACK));

		} else if (isBallThrownAtWeeketKeeper) {
			WicketKeeper.SharedInstance.setWicketKeeperState ();
			isBallAtWicketKeeper = true;
			CameraManager.SharedInstance.setCurrentCameraTypeTo (CAMERA_TYPES.STEADY);

			if (!WicketKeeper.SharedInstance.isPlayingDive)
				SharedInstance.StartCoroutine (SharedInstance.setInGameState (1.3f, INGAME_STATES.BOWLER_RETURN_BACK));
		}
	}

	
	/// <summary>
	/// Random.Range(0, 100) on ints gives 0 to 99. At difficulty 0, rolls 0–20 pick 5, 21–50 pick
	/// 10, 51–90 pick 20 and 91–99 pick 40. A missing DifficultyIndex key reads as 0, and any index
	/// outside 0–2 keeps the previous value.
	/// </summary>
	void setShotPercentForFunMode ()
	{
		int randomIndex = UnityEngine.Random.Range (0, 100);

		switch (PlayerPrefs.GetInt ("DifficultyIndex")) {
		case 0:
			if (randomIndex <= 20) {
				shotPowerPercent = 5f;
			} else if (randomIndex <= 50) {
				shotPowerPercent = 10f;
			} else if (randomIndex <= 90) {
				shotPowerPercent = 20f;
			} else {
				shotPowerPercent = 40f;
			}
			break;
		case 1:
			if (randomIndex <= 30) {
				shotPowerPercent = 5f;
			} else if (randomIndex <= 70) {
				shotPowerPercent = 10f;
			} else if (randomIndex <= 80) {
				shotPowerPercent = 20f;
			} else {
				shotPowerPercent = 40f;
			}
			break;
		case 2:
			if (randomIndex <= 50) {
				shotPowerPercent = 5;
			} else if (randomIndex <= 80) {
				shotPowerPercent = 10f;
			} else if (randomIndex <= 90) {
				shotPowerPercent = 20f;
			} else {
				shotPowerPercent = 40f;
			}
			break;
		}

		// A laft shot or fun mode forces the top band, so with the +40 below the result ranges
		// from 45 to 80 and is 80 in those cases.
		if (InGamecontroller.SharedInstance.isLaftShot || GameManager.SharedInstance.isFunMode) {
			shotPowerPercent = 40;
		}

		shotPowerPercent += 40f;
	}


	/// <summary>
	/// The integer Random.Range excludes its upper bound, so (40, 60) yields 40 to 59. For example,
	/// difficulty 1 with the player batting a normal shot gives 35 to 44. An unknown difficulty
	/// leaves the previous value unless the scoop override below applies.
	/// </summary>
	void setShotPercentForNormalMode ()
	{
		switch (PlayerPrefs.GetInt ("DifficultyIndex")) {
		case 0:
			if (InGamecontroller.SharedInstance.isPlayerBatting) {
				shotPowerPercent = InGamecontroller.SharedInstance.isLaftShot ? UnityEngine.Random.Range (40, 60) : UnityEngine.Random.Range (40, 50);
			} else {
				shotPowerPercent = UnityEngine.Random.Range (30, 40);
			}
			break;
		case 1:
			if (InGamecontroller.SharedInstance.isPlayerBatting) {
				shotPowerPercent = InGamecontroller.SharedInstance.isLaftShot ? UnityEngine.Random.Range (40, 55) : UnityEngine.Random.Range (35, 45);
			} else {
				shotPowerPercent = UnityEngine.Random.Range (35, 45);
			}
			break;
		case 2:
			if (InGamecontroller.SharedInstance.isPlayerBatting) {
				shotPowerPercent = InGamecontroller.SharedInstance.isLaftShot ? UnityEngine.Random.Range (40, 50) : UnityEngine.Random.Range (30, 40);
				
			} else {
				shotPowerPercent = UnityEngine.Random.Range (40, 50);
			}

			break;
		}


		// A scoop replaces the difficulty result with a softer 20–34, or 35–39 for a laft shot.
		if (BatsmanScript.SharedInstance.currentState == BATSMAN_STATES.SCOOP) {
			shotPowerPercent = InGamecontroller.SharedInstance.isLaftShot ? UnityEngine.Random.Range (35, 40) : UnityEngine.Random.Range (20, 35);
		}

	}

	
	/// <summary>
	/// The parameter hides the runIndex field. Only 1, 2, 3, 4 and 6 add runs; any other value does
	/// nothing. Fours and sixes also start the polling methods that give the umpire's signal.
	/// </summary>
	public void showRunsEffect (int runIndex)
	{
		switch (runIndex) {
		case 1:
			InGamecontroller.SharedInstance.CurrentMatchRuns += runIndex;
			Effects.SharedInstance.DisplayEffect (EFFECTS.EFFECT_1_RUN);
			break;
		case 2:
			InGamecontroller.SharedInstance.CurrentMatchRuns += runIndex;
			Effects.SharedInstance.DisplayEffect (EFFECTS.EFFECT_2_RUNS);
			break;
		case 3:
			InGamecontroller.SharedInstance.CurrentMatchRuns += runIndex;
			Effects.SharedInstance.DisplayEffect (EFFECTS.EFFECT_3_RUNS);
			break;
		case 4:
			InGamecontroller.SharedInstance.CurrentMatchRuns += runIndex;
			Effects.SharedInstance.DisplayEffect (EFFECTS.EFFECT_4_RUNS);
			
			InvokeRepeating ("waitForBallToGround_Four", 0.4f, 0.1f);

			break;
		case 6:
			InGamecontroller.SharedInstance.CurrentMatchRuns += runIndex;
			Effects.SharedInstance.DisplayEffect (EFFECTS.EFFECT_6_RUNS);
			
			InvokeRepeating ("waitForBallToGround_Six", 0.1f, 0.1f);

			break;
		}
	}


	/// <summary>
	/// The shadow keeps its own height and copies only the ball's x and z.
	/// </summary>
	void shadowUpdate ()
	{
		shadowPosition.x = transform.position.x;
		shadowPosition.y = ballShadow.position.y;
		shadowPosition.z = transform.position.z;
		ballShadow.position = shadowPosition;

		//CLAMPING ONLY FOR UI
		if (moveAccuracyBall) {
			// Limits the UI marker to z between -29.46 and 29.46. resetBallVariables parks it at
			// -29.46, the lower end of this range.
			Accuracy_Ball.position = new Vector3 (Accuracy_Ball.position.x, Accuracy_Ball.position.y, Mathf.Clamp (ballShadow.position.z, -29.46f, 29.46f));
		}
	}


	/// <summary>
	/// This picks the nearest marker that is not null. If every entry is null or the array is
	/// empty, nearestIndex stays at -1 and the label lookup throws.
	/// </summary>
	public void setShotAccuracyType ()
	{
		float minDistance = float.PositiveInfinity;
		int nearestIndex = -1;
		for (int i = 0; i < shotAccuracyTypes.Length; i++) {
			if (shotAccuracyTypes [i] != null) {
				float distance = Vector3.Distance (shotAccuracyTypes [i].transform.position, Accuracy_Ball.position);
				if (distance < minDistance) {
					minDistance = distance;
					nearestIndex = i;
				}
			}
		}

		// The cast relies on marker i in shotAccuracyTypes lining up with the SHOT_ACCURACY value
		// i.
		shotAccuracyType = (SHOT_ACCURACY)nearestIndex;
		shotAccuracyLabel = shotAccuracyTypes [nearestIndex].transform.name;
	}



	/// <summary>
	/// Started after both a bat hit and a body hit. After 1.2 seconds it sends the bowler after the
	/// ball only if no fielder has been activated and nothing has ended the play. It also cancels
	/// the vampire power. If fielding has already started, it only sets isActivateBowlerAsFielder,
	/// which makes the Fielder_DeadZone exit skip its work.
	/// </summary>
	IEnumerator ActivateBowlerAsFielder ()
	{
		yield return new WaitForSeconds (1.2f);
		if (!Fielder.fieldingActivated &&
			!isBallAtWicketKeeper &&
			!BatsmanScript.SharedInstance.isBatsManOut &&
			!isBallThrownAtWeeketKeeper &&
			!ishitToStump) {
			Fielder.MoveBowlerTowardBall = true;
			isActivateBowlerAsFielder = true;
			StopCoroutine ("AIRunDelay");
			InGamecontroller.SharedInstance.AIRunDecision = false;
			InGamecontroller.SharedInstance.use_Power_VampireBatsMan = false;
		} else if (Fielder.fieldingActivated) {
			isActivateBowlerAsFielder = true;
		}
	}


	public void resetBallVariables ()
	{
		isActivateBowlerAsFielder = false;
		isFielderWaitingForBall = false;
		isBallInFielderHand = false;
		isBallThrownAtWeeketKeeper = false;
		isBallAtWicketKeeper = false;
		isBallGrounded = false;
		throwBallOnStump = false;
		isWideBall = false;
		ishitToStump = false;
		isHitToBat = false;
		isHitToBody = false;
		startPos = Vector3.zero;
		
		// Kinematic, so physics ignores the ball until something releases it. setBallVelocitToZero
		// also skips kinematic bodies.
		GetComponent<Rigidbody> ().isKinematic = true;
		
		
		// The cursor marker is shown only when the player is bowling.
		BallCursor.GetChild (0).GetComponent<Renderer> ().enabled = (InGamecontroller.SharedInstance.isPlayerBatting) ? false : true;
		speed = initialSpeed;
		Fielder.fieldingActivated = false;
		Accuracy_Ball.position = new Vector3 (Accuracy_Ball.position.x, Accuracy_Ball.position.y, -29.46f);
		shotAccuracyType = SHOT_ACCURACY.NONE;
		shotAccuracyLabel = string.Empty;
		batBodyConflict = false;
		// Baseline run count. Leaving the Run_1 and Run_2 zones raises it to 2 and then 3.
		runIndex = 1;
		
		
		// The release position is used only when a bowler exists, so a reset without one leaves
		// the ball where it is.
		if (BowlerScript.SharedInstance != null) {
			transform.position = BowlerScript.SharedInstance.BallReleasePosition.position;
		}
		
		
		setRendererOff ();
		
	}
	
	
	public void setRendererOff ()
	{
		GetComponent<Renderer> ().enabled = false;
		ballShadow.GetComponent<Renderer> ().enabled = false;
	}

	public void setRendererON ()
	{
		GetComponent<Renderer> ().enabled = true;
		ballShadow.GetComponent<Renderer> ().enabled = true;
	}

	void OnCollisionEnter (Collision collision)
	{
		// Only the first contact of a translating ball switches to the impulse phase, hides the
		// cursor marker and counts one ball played.
		if (useTranslate == 1) {
			useTranslate = 0;
			BallCursor.GetChild (0).GetComponent<Renderer> ().enabled = false;
			BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed++;
		}

		switch (collision.transform.tag) {
		case "Fielder_Body":
		
			break;
		case "Ground":
			isBallGrounded = true;
		
			// In fun mode, a ball that struck the body and grounded without reaching the rope,
			// with the batsman not out, moves play to SHOW_PITCH.
			if (GameManager.SharedInstance.isFunMode && !BatsmanScript.SharedInstance.isBatsManOut && isHitToBody && !isHitToBoundaryLine) {
				InGamecontroller.SharedInstance.setCurrentInGameStateTo (INGAME_STATES.SHOW_PITCH);
			}
			break;
		case "Stumps":
			moveAccuracyBall = false;

			// The three flags limit the stump handling to the first direct hit per delivery, and
			// ishitToStump is set below to close it.
			if (!isBallThrownAtWeeketKeeper && !ishitToStump && !isBallAtWicketKeeper) {
				throwBallOnStump = false;

				GetComponent<Rigidbody> ().isKinematic = false;
				
				CameraManager.SharedInstance.setCurrentCameraTypeTo (CAMERA_TYPES.STEADY);
				
				// The out marker goes under the DataPrefix-based key when GroupNormal is 1 or the
				// prefix is IPL, and under a fixed key otherwise.
				if (PlayerPrefs.GetInt ("GroupNormal") == 1 || InGamecontroller.SharedInstance.DataPrefix.Equals ("IPL"))
					PlayerPrefs.SetInt (InGamecontroller.SharedInstance.DataPrefix + "isBatsManOutSET", 1);
				else
					PlayerPrefs.SetInt ("WisBatsManOutSET", 1);

				// The BallMadUmpire power always gives out. Otherwise out needs no BatMadUmpire
				// power, no stumping, no free hit and no no-ball. A free hit gives NOT OUT with a
				// nod, and every remaining case (the power, a stumping or a no-ball) gets a
				// NO_BALL signal.
				if (InGamecontroller.SharedInstance.use_Power_BallMadUmpire || (InGamecontroller.SharedInstance.use_Power_BatMadUmpire == false && WicketKeeper.SharedInstance._currentState != WicketKeeper.SharedInstance.stumping &&
				    !InGamecontroller.SharedInstance.isFreeHit && !BallIndicatorScript.SharedInstance.isNoBall)) {
					setBatsmanOut ("Bowled out");
					if (GameManager.SharedInstance.isFunMode)
						PlayerPrefs.SetInt (InGamecontroller.SharedInstance.DataPrefix + "isBatsManOutSET", BatsmanScript.SharedInstance.isBatsManOut ? 1 : 0);
					WicketKeeper.SharedInstance.setCurrentStateTo (WICKET_KEEPER_STATES.APPEAL);
					
				} else if (InGamecontroller.SharedInstance.isFreeHit) {
					Effects.SharedInstance.DisplayEffectAfter (EFFECTS.EFFECT_NOT_OUT, 1.2f);
					Umpire.SharedInstance.setUmpireDecisionAfter (UMPIRE_DECISION.NODDING, 1.2f);
				} else {
					Umpire.SharedInstance.setUmpireDecisionAfter (UMPIRE_DECISION.NO_BALL, 1.2f);
				}
				
				Fielder.fieldingActivated = false;
				ishitToStump = true;
				
				if (BowlerScript.SharedInstance.bowlerType == BOWLER_TYPE.SPIN_BOWLER) {
					// Rolls 0–60 of 0–99, that is 61 of 100, play the first spin animation.
					Stumps.SharedInstance.play ((UnityEngine.Random.Range (0, 100) <= 60) ? STUMPS_ANIMATION.SPIN_BALL_1 : STUMPS_ANIMATION.SPIN_BALL_2);
				} else {
					Stumps.SharedInstance.play (STUMPS_ANIMATION.FAST_BALL_1);
				}
			}
			
			Fielder.MoveBowlerTowardBall = false;	
			break;
		case "BatsMan":
			moveAccuracyBall = false;

			// A body hit acts once, and not at all if the ball already came off the bat.
			if (!isBallThrownAtWeeketKeeper && !isHitToBat) {
				InGamecontroller.SharedInstance.takeRunDecision = true;

				if (!InGamecontroller.SharedInstance.AIRunDecision) {
					StartCoroutine (AIRunDelay ());
				}

				if (InGamecontroller.SharedInstance.use_Power_VampireBatsMan == true) {
					setBallVelocitToZero ();
					// The vampire power replaces the delivery with its own shot: 75 percent on a
					// GroundIndex of at least 1, otherwise 65. With ForceMode.Acceleration applied
					// for one 0.02 second step, 65 times bowlingSpeed 30 gives 1950, a velocity
					// change of 39.
					shotPowerPercent = ((PlayerPrefs.GetInt (InGamecontroller.SharedInstance.DataPrefix + "GroundIndex") >= 1) ? 75 : 65);
					float shotPowerValueAI = (shotPowerPercent * bowlingSpeed);
					if (BatsmanScript.SharedInstance._currentState == BatsmanScript.SharedInstance.idle) {
						// A throwaway object supplies a random forward with a yaw of 110 to 249
						// degrees for an idle batsman. It is destroyed right after use.
						GameObject heading = new GameObject ();
						heading.transform.rotation = Quaternion.Euler (0, UnityEngine.Random.Range (110, 250), 0);
						GetComponent<Rigidbody> ().AddForce ((shotPowerValueAI) * heading.transform.forward, ForceMode.Acceleration);
						Destroy (heading);
					} else {
						GetComponent<Rigidbody> ().AddForce ((shotPowerValueAI) * BatsmanScript.SharedInstance.shotDirection, ForceMode.Acceleration);
					}
				}


				isHitToBody = true;
				GetComponent<Rigidbody> ().isKinematic = false;
				BatsmanScript.SharedInstance.isEnableSwipeHandler = false;
				BatsmanScript.SharedInstance.isShotButtonVisible = false;
				WicketKeeper.SharedInstance.runFlag = true;
				StartCoroutine (ActivateBowlerAsFielder ());
			}
			break;
		}
	}

	/// <summary>
	/// The batsman on strike is out, bowled or caught: the out flags, the wicket to the bowler and,
	/// under the guard below, to the batting side, and the umpire's OUT.
	/// </summary>
	public void setBatsmanOut (string outStatus)
	{
		BatsmanScript.SharedInstance.isBatsManOut = true;
		BatsmanScript.SharedInstance.BatsmanObject.outStatus = outStatus;
		BatsmanScript.SharedInstance.BatsmanObject.isOut = true;
		InGamecontroller.SharedInstance.StopAllCommentary ();
		MySound.playSound (SOUND_CLIP.COMMENTARY_UMPIRE_OUT, transform, false);
		// The team wicket count rises only when the stored isPlayerBatting preference is 0 or the
		// DataPrefix preference is Q. The bowler's tally always rises.
		if(PlayerPrefs.GetInt(GameManager.SharedInstance.DataPrefix + "isPlayerBatting") == 0
		                    || PlayerPrefs.GetString("DataPrefix") == "Q")
			InGamecontroller.SharedInstance.WicketCount++;
		BowlerScript.SharedInstance.BowlerObject.Wickets++;
		InGamecontroller.SharedInstance.THE_DESOLATOR_overWicketCount++;
		InGamecontroller.SharedInstance.THE_WRECKING_BALL_overWicketCount++;

		InGamecontroller.SharedInstance.updateTournamentWicketCount ();
		InGamecontroller.SharedInstance.updateTotalWicketCount ();

		// Marks the newest entry of WicketSequenceList as a wicket, so that list must not be empty
		// here.
		InGamecontroller.SharedInstance.WicketSequenceList [InGamecontroller.SharedInstance.WicketSequenceList.Count - 1] = 1;
		Umpire.SharedInstance.setUmpireDecisionAfter (UMPIRE_DECISION.OUT, 1.2f);
	}

	public void OnBatHit ()
	{
		// With ForceMode.Acceleration the force acts for one physics step. For example, 45 percent
		// times bowlingSpeed 30 gives 1350, which with a 0.02 second step is a 27 units per second
		// change along shotDirection.
		float shotPowerValue = (shotPowerPercent * bowlingSpeed);	
		if (isUsedBatPos) {
			transform.position = BatsmanScript.SharedInstance.pos.transform.position;
		}

		GetComponent<Rigidbody> ().AddForce (shotPowerValue * BatsmanScript.SharedInstance.shotDirection, ForceMode.Acceleration);
		// The Bat trigger hides the ball just before calling this method, so it is shown again
		// here.
		setRendererON ();
		// Slow motion for laft Shot while Batsman Previous State Play
		SetBatsmanSlowMotionShot();
	
	}
	#region  Slow Motion 
	// Slow motion for laft Shot while Batsman Previous State Play
	void SetBatsmanSlowMotionShot()
	{
		// Outside fun mode, a laft shot has a 20 in 100 chance (rolls 0–19) of opening the
		// slow-motion view. A timeScale of 0 stops FixedUpdate and physics, so the ball stays
		// frozen until timeScale is raised again.
		if (!GameManager.SharedInstance.isFunMode && InGamecontroller.SharedInstance.isLaftShot) {
			int randomIndex = UnityEngine.Random.Range (0, 100);
            
			if (randomIndex < 20) {
                Batsman_Slow_Animation.batsManSlow.SetActive(true);
				BatsmanScript.SharedInstance.isShowSlowMotionShot = false;
				Time.timeScale = 0f;
			}
		}
	}
    #endregion




	void OnTriggerEnter (Collider other)
	{
		
		// Once the batsman is out, every trigger is only logged and ignored.
		if (BatsmanScript.SharedInstance != null && BatsmanScript.SharedInstance.isBatsManOut) {
			Debug.Log (">>>>>>>>>>>" + other.transform.tag);
			return;
 		}

		switch (other.transform.tag) {
		case "Bat":
			// The bat counts only once the batsman's current animation has reached batOffLength in
			// normalized time, and only if the ball has not already struck the body.
			if (BatsmanScript.SharedInstance.animation_Child [InGamecontroller.SharedInstance.BatsmanAnimationClips [(int)BatsmanScript.SharedInstance.currentState].name].normalizedTime >= BatsmanScript.SharedInstance.batOffLength && !isHitToBody) {
				moveAccuracyBall = false;
				isBallGrounded = false;
				// The inner guard applies the shot once. The steps that zero velocity, pick
				// shotPowerPercent and call OnBatHit must stay in this order, since OnBatHit reads
				// shotPowerPercent.
				if (!isHitToBat && !ishitToStump) {
					setRendererOff ();

					setBallVelocitToZero ();

					if (GameManager.SharedInstance.isFunMode) {
						setShotPercentForFunMode ();
					} else {
						setShotPercentForNormalMode ();
					}


					OnBatHit ();

					MySound.playSound (SOUND_CLIP.BALL_HIT, transform, false);
					isHitToBat = true;
					isHitToBody = false;
				}

				InGamecontroller.SharedInstance.takeRunDecision = true;
				if (InGamecontroller.SharedInstance.isLaftShot) {
					InGamecontroller.SharedInstance.Ball_Trail.SetActive (true);
				}
				CameraManager.SharedInstance.setCurrentCameraTypeTo (CAMERA_TYPES.SMOOTH_FOLLOW_BALL);
				
				WicketKeeper.SharedInstance.runFlag = true;
				StartCoroutine (ActivateBowlerAsFielder ());
			}
			break;
		case "Ball_Cursor":
		case "Untagged":
			break;
		case "AccuracyZone":
			isInAccuracyZone = true;
			// Only a translating ball against an AI batsman triggers the opponent's stroke.
			if (!InGamecontroller.SharedInstance.isPlayerBatting && useTranslate == 1) {
				BatsmanScript.SharedInstance.setopponentState ();
			}
			break;
		case "Wk_Body":
			if (!isBallThrownAtWeeketKeeper) {
				// A scoop that has been hit carries past the keeper's body without being taken.
				if (isHitToBat && (BatsmanScript.SharedInstance.currentState == BATSMAN_STATES.SCOOP || BatsmanScript.SharedInstance.currentState == BATSMAN_STATES.SCOOP_RETURN)) {
							Debug.Log ("Ball is in HERE");
				} else {
						Debug.Log ("Ball is in HERE setBallAtWKeeper");
						setBallAtWKeeper ();
				}
			} 
			break;
		case "WK_catchPos":
			setBallAtWKeeper ();
			break;
		case "BackSide":
			if (GameManager.SharedInstance.isFunMode) {
				SharedInstance.StartCoroutine (SharedInstance.setInGameState (1.3f, INGAME_STATES.BOWLER_RETURN_BACK));
			}
			break;
		case "StadiumBoundary":
			InGamecontroller.SharedInstance.AIRunDecision = false;
			InGamecontroller.SharedInstance.stopCrowdSounds ();

			if ((!isHitToBoundaryLine) && !ishitToStump && !BatsmanScript.SharedInstance.isBatsManOut) {
				// BallMadUmpire always gives four. BatMadUmpire without it always gives six. With
				// neither power, a grounded ball is a four and one still in the air is a six.
				if ((!InGamecontroller.SharedInstance.use_Power_BatMadUmpire && isBallGrounded) || InGamecontroller.SharedInstance.use_Power_BallMadUmpire) {
					InGamecontroller.SharedInstance.StopAllCommentary ();
					Effects.SharedInstance.DisplayEffectAfter (EFFECTS.EFFECT_4_RUNS, 0.4f);
					MySound.playCommentary (SOUND_CLIP.COMMENTARY_FOUR_ONE, transform, false);

					MySound.playSound (SOUND_CLIP.INGAME_CROWD_MUSIC, InGamecontroller.SharedInstance.transform, true);
					MySound.setVolume (0.5f);

					InvokeRepeating ("waitForBallToGround_Four", 0.4f, 0.1f);
				} else {

					InGamecontroller.SharedInstance.StopAllCommentary ();
					Effects.SharedInstance.DisplayEffectAfter (EFFECTS.EFFECT_6_RUNS, 0.2f);
					MySound.playCommentary (SOUND_CLIP.COMMENTARY_SIX_ONE, transform, false);

					MySound.playSound (SOUND_CLIP.INGAME_CROWD_MUSIC, InGamecontroller.SharedInstance.transform, true);
					MySound.setVolume (0.5f);

					if (InGamecontroller.SharedInstance.currentState != INGAME_STATES.TOSS_SCREEN)
						InvokeRepeating ("waitForBallToGround_Six", 0.1f, 0.1f);
				}

				//Batting Invers
				if (!GameManager.SharedInstance.isFunMode && GameManager.SharedInstance.isBackview) {
					CameraManager.SharedInstance.setCurrentCameraTypeTo (CAMERA_TYPES.SMOOTH_FOLLOW_BALL);
				}
			}
			// Set after the check, so only the first crossing of the rope is scored.
			isHitToBoundaryLine = true;
			break;
		case "Fielder_DeadZone":
			Fielder.fieldingActivated = false;
			InGamecontroller.SharedInstance.AIRunDecision = false;
			break;
		case "WK_RightSide":
			if (isBallThrownAtWeeketKeeper) {
				WicketKeeper.SharedInstance.stumpRightSide = true;
			}
			break;
		case "WK_LeftSide":
			if (isBallThrownAtWeeketKeeper) {
				WicketKeeper.SharedInstance.stumpRightSide = false;
			}
			break;
		case "NearPointToBall":
			break;
		case "Wide":
			// For a right-hander, wide needs x of at least 1 and at least the batsman's x, with no
			// no-ball, contact, power or keeper involvement. The left-hander check mirrors this
			// with x of at most -1, measured against the batsman's x negated.
			if (BatsmanScript.SharedInstance.batsManType == BATSMAN_TYPE.RH_BATSMAN) {
				if (transform.position.x >= 1f) {
					
					if (transform.position.x >= BatsmanScript.SharedInstance.transform.position.x) {
						if (!BallIndicatorScript.SharedInstance.isNoBall &&
							!ishitToStump && !isHitToBat && !isHitToBody &&
							!InGamecontroller.SharedInstance.use_Power_BallMadUmpire &&
							!isBallThrownAtWeeketKeeper && !isBallAtWicketKeeper) {
							isWideBall = true;
							GetComponent<Rigidbody> ().isKinematic = false;
							WicketKeeper.SharedInstance.setWicketKeeperState ();
						}
					}
				}
			}
			if (BatsmanScript.SharedInstance.batsManType == BATSMAN_TYPE.LH_BATSMAN) {
				if (transform.position.x <= -1f) {
					
					if (transform.position.x <= -BatsmanScript.SharedInstance.transform.position.x &&
					    !BallIndicatorScript.SharedInstance.isNoBall &&
					    !ishitToStump && !isHitToBat && !isHitToBody &&
					    !InGamecontroller.SharedInstance.use_Power_BallMadUmpire &&
					    !isBallThrownAtWeeketKeeper && !isBallAtWicketKeeper) {
						isWideBall = true;
						GetComponent<Rigidbody> ().isKinematic = false;
						WicketKeeper.SharedInstance.setWicketKeeperState ();
					}
				}
			}
			break;
		case "FunRun":
			// Hides and halts the ball here.
			setRendererOff ();
			setBallVelocitToZero ();
			
			if (runIndex == 2) {
				runIndex = UnityEngine.Random.Range (2, 1 + 2);
			}
			
			break;
		}
	}

	/// <summary>
	/// A six is called while the ball has not grounded, or once it has crossed the rope, where it
	/// was in the air: a landing past the rope before the first poll does not hold up the call.
	/// </summary>
	void waitForBallToGround_Six ()
	{
		if (!isBallGrounded || isHitToBoundaryLine) {
			
			// On a no-ball the six flag is raised for the umpire, but the signal given is NO_BALL.
			// Cancelling the invoke after either signal makes the decision fire once.
			if (BallIndicatorScript.SharedInstance.isNoBall) {
				Umpire.SharedInstance.showSixDecision = true;
				Umpire.SharedInstance.setUmpireDecisionTo (UMPIRE_DECISION.NO_BALL);
			} else {
				Umpire.SharedInstance.setUmpireDecisionTo (UMPIRE_DECISION.SIX);
			}
			setBallVelocitToZero ();
			InGamecontroller.SharedInstance.spawnFielders ();
			
			CancelInvoke ("waitForBallToGround_Six");
			
		}
	}

	/// <summary>
	/// Unlike the six, this does not wait for grounding. It signals on the first poll, 0.4 seconds
	/// after starting, and cancels itself.
	/// </summary>
	void waitForBallToGround_Four ()
	{
		if (BallIndicatorScript.SharedInstance.isNoBall) {
			Umpire.SharedInstance.showFourDecision = true;
			Umpire.SharedInstance.setUmpireDecisionTo (UMPIRE_DECISION.NO_BALL);
		} else {
			Umpire.SharedInstance.setUmpireDecisionTo (UMPIRE_DECISION.FOUR);
		}
		
		setBallVelocitToZero ();
		InGamecontroller.SharedInstance.spawnFielders ();
		CancelInvoke ("waitForBallToGround_Four");
		
	}



	/// <summary>
	/// Clears the AI run decision and then, after 0.7 seconds, grants it only if the ball is not
	/// thrown to the keeper, at the keeper or in a fielder's hand.
	/// </summary>
	IEnumerator AIRunDelay ()
	{
		InGamecontroller.SharedInstance.AIRunDecision = false;
		yield return new WaitForSeconds (0.7f);
		if (!isBallThrownAtWeeketKeeper && !isBallAtWicketKeeper && !BallScript.SharedInstance.isBallInFielderHand) {
			InGamecontroller.SharedInstance.AIRunDecision = true;
		}
	}



	void OnTriggerExit (Collider other)
	{
		switch (other.transform.tag) {
		case "AccuracyZone":
			isInAccuracyZone = false;
			break;		
		case "cameraDeadZone":
			if (isHitToBat && !isBallAtWicketKeeper && !isBallThrownAtWeeketKeeper  && !isBallInFielderHand) {
				CameraManager.SharedInstance.setCurrentCameraTypeTo (CAMERA_TYPES.SMOOTH_FOLLOW_BALL);
			}
			break;		
		case "CameraBoundary":
			// While a fielder chases the ball, leaving the camera area switches to a stadium
			// camera if the ball is airborne and follows the ball once it has grounded.
			if (Fielder.fieldingActivated == true && !GameManager.SharedInstance.isFunMode && !isBallInFielderHand && !isFielderWaitingForBall) {
				if (!isBallGrounded) {
					CameraManager.SharedInstance.setCurrentCameraTypeTo (CAMERA_TYPES.SWITCH_TO_NEAREST_STADIUM_CAMERA);
				} else {
					CameraManager.SharedInstance.setCurrentCameraTypeTo (CAMERA_TYPES.SMOOTH_FOLLOW_BALL);
				}
			}
			break;
		case "Fielder_DeadZone":
			//if ball passes from fielder deadzone, near fielder is activated
			if (InGamecontroller.SharedInstance.currentState == INGAME_STATES.READY_TO_PLAY && !isActivateBowlerAsFielder) {
				if (!isBallAtWicketKeeper && !isBallThrownAtWeeketKeeper && !GameManager.SharedInstance.isFunMode) {
					if (!isHitToBat) {
						CameraManager.SharedInstance.setCurrentCameraTypeTo (CAMERA_TYPES.SMOOTH_FOLLOW_BALL);
					}
					if (!InGamecontroller.SharedInstance.AIRunDecision) {
						StartCoroutine (AIRunDelay ());
					}
				}
				// Setting fieldingActivated makes FixedUpdate call ActivateNearFielder every step.
				// This happens only in READY_TO_PLAY and only if the bowler has not already taken
				// over as fielder.
				Fielder.fieldingActivated = true;
			}
			break;
		case "Run_1":
			runIndex = 2;
			break;
		case "Run_2":
			runIndex = 3;
			break;
		}
	}



	/// <summary>
	/// After the delay, the state change applies only if play is still READY_TO_PLAY, the batsman
	/// is inside the crease, no stumping is underway and no stump throw is pending. A no-ball shows
	/// the free-hit effect and NO_BALL instead of the requested state.
	/// </summary>
	public IEnumerator setInGameState (float sec, INGAME_STATES state)
	{
		yield return new WaitForSeconds (sec);
		if (InGamecontroller.SharedInstance.currentState == INGAME_STATES.READY_TO_PLAY && 
		    InGamecontroller.SharedInstance.currentState != INGAME_STATES.UMPIRE_DECISION &&
		    BatsmanScript.SharedInstance.insideCrease && (WicketKeeper.SharedInstance._currentState != WicketKeeper.SharedInstance.stumping) &&
		    !throwBallOnStump) {
			if (BallIndicatorScript.SharedInstance.isNoBall) {
				Effects.SharedInstance.DisplayEffect (EFFECTS.EFFECT_FREE_HITS);
				Umpire.SharedInstance.setUmpireDecisionTo (UMPIRE_DECISION.NO_BALL);
			} else {
					InGamecontroller.SharedInstance.setCurrentInGameStateTo (state);
			}
		}
	}

	public void setBallVelocitToZero ()
	{
		// A kinematic body is left untouched.
		if (!GetComponent<Rigidbody> ().isKinematic) {
			GetComponent<Rigidbody> ().velocity = Vector3.zero;
		}
	}


	/// <summary>
	/// Moves linearly from startPos toward the target's current position, then lifts the point by
	/// trajectoryHeight × sin(π·t). With speed 1 and height 10, after 0.25 seconds t is 0.25 and
	/// the lift is about 7.07. At t = 1 the lift is 0, so the ball ends on the target.
	/// </summary>
	public void LobTrajectory (Transform objectTrans,Transform target)
	{
		if(startPos == Vector3.zero)
		{
			startPos = objectTrans.position;
			lerpPos = 0;
		}

		// Clamping holds the ball at the target once t reaches 1. With a speed of 0 or less, t
		// never leaves 0.
		lerpPos = Mathf.Clamp (lerpPos + Time.deltaTime * speed,0,1);
		
		objectTrans.position = Vector3.Lerp (startPos, target.position, lerpPos);
		objectTrans.position = new Vector3 (objectTrans.position.x ,objectTrans.position.y+trajectoryHeight * Mathf.Sin (lerpPos * Mathf.PI),objectTrans.position.z);

	}

	public void setNearLobTrajectoryVariables (float Speed,float TrajectoryHeight)
	{
			// Subtracts 0.2, so 1.2 becomes 1, a one-second lob. Any Speed of 0.2 or less keeps
			// the lob from advancing.
			speed = Speed - 0.2f;
		
		trajectoryHeight = TrajectoryHeight;
	}
	
}
