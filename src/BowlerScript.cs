using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The bowler. He waits at the top of his run-up; when the match reaches START_BOWLING he runs in
/// and releases the ball, which BallScript then flies toward the pitch marker.
/// </summary>
public class BowlerScript : MonoBehaviour
{
	private static BowlerScript _instance = null;

	public static BowlerScript SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(BowlerScript)) as BowlerScript;
			return _instance;
		}
	}

	public Transform BallReleasePosition;
	public Player_Details BowlerObject;
	public int bowlerRunsAtStartOfOver;
	public BOWLER_TYPE bowlerType;
	// Units per second covered while the run-up clip plays.
	public float runUpSpeed = 15f;

	private Vector3 runUpStartPosition;
	private Animation animaton;
	private bool isRunningUp;

	void Start()
	{
		runUpStartPosition = transform.position;
		animaton = GetComponent<Animation>();
	}

	/// <summary>
	/// Takes the bowler picked on the selection screen (GameManager.BowlerIndex, a PlayerId, which is
	/// also the player's place in his team) from the fielding side, and starts his over.
	/// </summary>
	public void SetBowlerDetailsObject()
	{
		List<Player_Details> team = (PlayerPrefs.GetInt(GameManager.SharedInstance.DataPrefix + "isPlayerBatting") == 0) ? GameManager.SharedInstance.PlayerTeam : GameManager.SharedInstance.OpponentTeam;
		BowlerObject = team[GameManager.SharedInstance.BowlerIndex];
		bowlerType = BowlerObject.BowlerBowlingType;
		// setOverDetails adds the runs of this over to these to give the bowler's figures.
		bowlerRunsAtStartOfOver = BowlerObject.BowlerRuns;
		InGamecontroller.SharedInstance.RunsAtStartOfOver = InGamecontroller.SharedInstance.CurrentMatchRuns;
	}

	/// <summary>
	/// Puts the bowler back at the top of his run-up; he no longer goes after the last ball.
	/// </summary>
	public void StartBowler()
	{
		StopAllCoroutines();
		isRunningUp = false;
		Fielder.MoveBowlerTowardBall = false;
		transform.position = runUpStartPosition;
		animaton.Play("Bowler_Idle");
	}

	void Update()
	{
		if (!isRunningUp && InGamecontroller.SharedInstance != null && InGamecontroller.SharedInstance.currentState == INGAME_STATES.START_BOWLING)
		{
			StartBowler();
			StartCoroutine(RunUp());
		}
	}

	IEnumerator RunUp()
	{
		isRunningUp = true;
		// As he runs in, the fielders are back at their places and the keeper in his stance, and
		// what the last ball left pending (its return to the bowler, a run delay) is dropped.
		InGamecontroller.SharedInstance.spawnFielders();
		WicketKeeper.SharedInstance.StartWicketKeeper();
		BallScript.SharedInstance.StopAllCoroutines();
		BallScript.SharedInstance.resetBallVariables();
		BallScript.SharedInstance.PitchCollider.GetComponent<Collider>().enabled = true;
		CameraManager.SharedInstance.setCurrentCameraTypeTo(CAMERA_TYPES.STEADY);
		animaton.Play("Bowler_RunUp");
		while (animaton.IsPlaying("Bowler_RunUp"))
		{
			transform.position += transform.forward * runUpSpeed * Time.deltaTime;
			yield return null;
		}
		ReleaseBall();
		isRunningUp = false;
	}

	/// <summary>
	/// Counts the delivery as a legal ball (the umpire turns it into an extra if it is one) and lets
	/// the ball go toward the marker.
	/// </summary>
	void ReleaseBall()
	{
		InGamecontroller inGame = InGamecontroller.SharedInstance;
		// The umpire's free-hit call clears isResetFreeHitFlag; the free hit is the next delivery,
		// and the one after it is a normal ball again.
		if (inGame.isResetFreeHitFlag)
		{
			inGame.isFreeHit = false;
		}
		inGame.isResetFreeHitFlag = true;

		inGame.NoOfBallsThrown++;
		inGame.BallsTypeList.Add(BALL_TYPE.GOOD_BALL);
		inGame.WicketSequenceList.Add(0);
		inGame.FourSequenceList.Add(0);
		inGame.SixSequenceList.Add(0);

		BallScript.SharedInstance.transform.position = BallReleasePosition.position;
		BallScript.SharedInstance.setRendererON();
		BallScript.SharedInstance.useTranslate = 1;
		inGame.setCurrentInGameStateTo(INGAME_STATES.READY_TO_PLAY);
	}
}
