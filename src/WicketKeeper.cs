using UnityEngine;

/// <summary>
/// The wicket-keeper. He waits behind the stumps, takes the ball that comes to him (diving for one
/// wide of him), signals a wide to the umpire, breaks the wicket when the batsman is short of his
/// ground, and appeals.
/// </summary>
public class WicketKeeper : MonoBehaviour
{
	private static WicketKeeper _instance = null;

	public static WicketKeeper SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(WicketKeeper)) as WicketKeeper;
			return _instance;
		}
	}

	public delegate void CurrentState();
	public CurrentState _currentState;
	public WICKET_KEEPER_STATES currentState;
	public bool isPlayingDive;
	public bool runFlag;
	public bool stumpRightSide;
	// A ball further than this to his side is reached with a dive.
	public float diveReach = 1.5f;

	private Vector3 idlePosition;
	private Animation animaton;
	private bool diveRightSide;

	void Start()
	{
		idlePosition = transform.position;
		animaton = GetComponent<Animation>();
		StartWicketKeeper();
	}

	void Update()
	{
		_currentState();
	}

	public void StartWicketKeeper()
	{
		transform.position = idlePosition;
		isPlayingDive = false;
		runFlag = false;
		stumpRightSide = false;
		setCurrentStateTo(WICKET_KEEPER_STATES.IDLE);
	}

	public void setCurrentStateTo(WICKET_KEEPER_STATES state)
	{
		currentState = state;
		switch (state)
		{
		case WICKET_KEEPER_STATES.IDLE:
			_currentState = idle;
			animaton.CrossFade("WK_Idle");
			break;
		case WICKET_KEEPER_STATES.COLLECT_BALL:
			_currentState = collectBall;
			animaton.CrossFade("WK_Collect");
			break;
		case WICKET_KEEPER_STATES.DIVE:
			_currentState = dive;
			animaton.CrossFade(diveRightSide ? "WK_Dive_Right" : "WK_Dive_Left");
			break;
		case WICKET_KEEPER_STATES.STUMPING:
			_currentState = stumping;
			animaton.CrossFade(stumpRightSide ? "WK_Stumping_Right" : "WK_Stumping_Left");
			break;
		case WICKET_KEEPER_STATES.APPEAL:
			_currentState = appeal;
			animaton.CrossFade("WK_Appeal");
			break;
		}
	}

	/// <summary>
	/// The ball is coming to the keeper, or has reached his gloves. Only the first call of a delivery
	/// counts: he goes for it, with a dive if it passes wide of him, and a wide is signalled.
	/// </summary>
	public void setWicketKeeperState()
	{
		if (_currentState != idle)
		{
			return;
		}
		if (BallScript.SharedInstance.isWideBall)
		{
			Umpire.SharedInstance.setUmpireDecisionAfter(UMPIRE_DECISION.WIDE, 1f);
		}
		float side = BallScript.SharedInstance.transform.position.x - transform.position.x;
		diveRightSide = side > 0f;
		isPlayingDive = Mathf.Abs(side) > diveReach;
		setCurrentStateTo(isPlayingDive ? WICKET_KEEPER_STATES.DIVE : WICKET_KEEPER_STATES.COLLECT_BALL);
	}

	void idle()
	{
	}

	/// <summary>
	/// With the ball in his gloves after the batsmen set off, a batsman short of his ground is run out,
	/// unless the ball went over the boundary and is dead.
	/// </summary>
	void collectBall()
	{
		if (BallScript.SharedInstance.isBallAtWicketKeeper && runFlag && !BatsmanScript.SharedInstance.insideCrease && !BatsmanScript.SharedInstance.isBatsManOut && !BallScript.SharedInstance.isHitToBoundaryLine)
		{
			setCurrentStateTo(WICKET_KEEPER_STATES.STUMPING);
			Stumps.SharedInstance.play(STUMPS_ANIMATION.FAST_BALL_1);
			BatsmanScript.SharedInstance.BatsmanObject.outStatus = "Run out";
			BatsmanScript.SharedInstance.BatsmanObject.isOut = true;
			if (PlayerPrefs.GetInt(GameManager.SharedInstance.DataPrefix + "isPlayerBatting") == 0 || PlayerPrefs.GetString("DataPrefix") == "Q")
				InGamecontroller.SharedInstance.WicketCount++;
			InGamecontroller.SharedInstance.StopAllCommentary();
			MySound.playCommentary(SOUND_CLIP.COMMENTARY_RUN_OUT, transform);
			Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_RUN_OUT);
			Umpire.SharedInstance.setUmpireDecisionAfter(UMPIRE_DECISION.OUT, 1.2f);
		}
	}

	/// <summary>
	/// BallScript leaves the return to the bowler until the dive is over.
	/// </summary>
	void dive()
	{
		if (!animaton.isPlaying)
		{
			isPlayingDive = false;
			setCurrentStateTo(WICKET_KEEPER_STATES.COLLECT_BALL);
			if (BallScript.SharedInstance.isBallAtWicketKeeper)
			{
				BallScript.SharedInstance.StartCoroutine(BallScript.SharedInstance.setInGameState(1.3f, INGAME_STATES.BOWLER_RETURN_BACK));
			}
		}
	}

	public void stumping()
	{
		if (!animaton.isPlaying)
		{
			setCurrentStateTo(WICKET_KEEPER_STATES.APPEAL);
		}
	}

	void appeal()
	{
	}
}
