using UnityEngine;

/// <summary>
/// The striker and the non-striker: who is batting (BatsmanObject) and who is at the other end
/// (RunnerObject), the striker's animation states with the shot played by a swipe (or the shot
/// buttons in button mode), and the runs taken between the wickets together with the Runner.
/// </summary>
public class BatsmanScript : MonoBehaviour
{
	private static BatsmanScript _instance = null;

	public static BatsmanScript SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(BatsmanScript)) as BatsmanScript;
			return _instance;
		}
	}

	public delegate void CurrentState();
	public CurrentState _currentState;
	public BATSMAN_STATES currentState;

	public Animation animation_Child;
	// The part of a swing (0 to 1) from which the bat meets the ball.
	public float batOffLength = 0.2f;
	// Where the ball leaves the bat.
	public GameObject pos;
	public float runSpeed = 10f;
	// The popping crease lies this far in front of the stumps.
	public float creaseLength = 1.22f;
	// Shorter drags (in pixels) are taps, not swipes.
	public float minSwipeLength = 40f;
	public float loftHeight = 0.6f;

	public Player_Details BatsmanObject;
	public Player_Details RunnerObject;
	public BATSMAN_TYPE batsManType;
	public bool insideCrease;
	public bool isBatsmanAtCreaseEndLine;
	public bool isBatsManOut;
	public bool isEnableSwipeHandler;
	public bool isLastBallRunComplete;
	public bool isShotButtonVisible;
	public bool isShowSlowMotionShot;
	// Set while the batsmen have finished the ball at swapped ends; the swap is made when the
	// next ball starts, so the runs of this ball stay with the batsman who hit it.
	public bool isStrikeChanged;
	// Runs completed by running on this ball.
	public int RunningRuns;
	public Vector3 shotDirection;

	private Vector3 battingCrease;
	private Vector3 runFrom, runTo;
	private Vector3 swipeStart;
	private bool isClipsAdded;
	private INGAME_STATES matchState;

	void Awake()
	{
		battingCrease = runFrom = runTo = transform.position;
		insideCrease = isBatsmanAtCreaseEndLine = true;
		_currentState = idle;
	}

	void Update()
	{
		// The batsmen take their places again as the bowler runs in.
		INGAME_STATES state = InGamecontroller.SharedInstance.currentState;
		if (state == INGAME_STATES.START_BOWLING && matchState != INGAME_STATES.START_BOWLING)
		{
			StartBatsMan();
			Runner.SharedInstance.StartRunner();
		}
		matchState = state;
		if (_currentState != null)
		{
			_currentState();
		}
	}

	void OnGUI()
	{
		// In button mode the two arrows play the shot to the left or to the right.
		if (isShotButtonVisible && isBallComing() && GameStates.currentState == GAME_STATE.INGAME)
		{
			gui.setGUIScale();
			if (gui.Button(110, 250, 110, 110, IMAGE_TYPE.BTN_INGAME_LEFT_ARROW_NORMAL, IMAGE_TYPE.BTN_INGAME_LEFT_ARROW_ACTIVE))
			{
				playShot(-1f, 1f);
			}
			else if (gui.Button(740, 250, 110, 110, IMAGE_TYPE.BTN_INGAME_RIGHT_ARROW_NORMAL, IMAGE_TYPE.BTN_INGAME_RIGHT_ARROW_ACTIVE))
			{
				playShot(1f, 1f);
			}
		}
	}

	/// <summary>
	/// Takes the striker and the non-striker from the batting side's list at GameManager's
	/// BatsManIndex and RunnerIndex; both are then at the crease and no longer available.
	/// </summary>
	public void setBatsManDetailsObject()
	{
		System.Collections.Generic.List<Player_Details> team = InGamecontroller.SharedInstance.isPlayerBatting ? GameManager.SharedInstance.PlayerTeam : GameManager.SharedInstance.OpponentTeam;
		BatsmanObject = team[GameManager.SharedInstance.BatsManIndex];
		RunnerObject = team[GameManager.SharedInstance.RunnerIndex];
		BatsmanObject.isAvailable = false;
		RunnerObject.isAvailable = false;
		batsManType = BatsmanObject.batsManType;
		isBatsManOut = false;
	}

	/// <summary>
	/// Readies the striker for the next ball: the ends the last ball finished at, his crease, his
	/// stance and the shot controls of the side batting.
	/// </summary>
	public void StartBatsMan()
	{
		// A new innings starts before its openers are picked, with no ends to swap.
		if (isStrikeChanged && BatsmanObject != null)
		{
			StrikeChange();
		}
		isStrikeChanged = false;
		// The clips InGamecontroller loaded are added once, under their own names.
		if (!isClipsAdded)
		{
			foreach (AnimationClip clip in InGamecontroller.SharedInstance.BatsmanAnimationClips)
			{
				if (clip != null) animation_Child.AddClip(clip, clip.name);
			}
			isClipsAdded = true;
		}
		transform.position = runFrom = runTo = battingCrease;
		insideCrease = isBatsmanAtCreaseEndLine = true;
		RunningRuns = 0;
		isLastBallRunComplete = false;
		InGamecontroller.SharedInstance.takeRunDecision = false;
		InGamecontroller.SharedInstance.toggleRunButton = true;
		isEnableSwipeHandler = InGamecontroller.SharedInstance.isPlayerBatting && !GameManager.SharedInstance.isButtonMode;
		isShotButtonVisible = InGamecontroller.SharedInstance.isPlayerBatting && GameManager.SharedInstance.isButtonMode;
		setCurrentStateTo(BATSMAN_STATES.IDLE_STAND);
	}

	public void setCurrentStateTo(BATSMAN_STATES state)
	{
		switch (state)
		{
		case BATSMAN_STATES.IDLE_STAND:
			_currentState = idle;
			break;
		case BATSMAN_STATES.RUN:
			if (isBatsmanAtCreaseEndLine)
			{
				startRun();
			}
			else if (currentState == BATSMAN_STATES.CANCEL_RUN)
			{
				turnBack();
			}
			_currentState = running;
			break;
		case BATSMAN_STATES.CANCEL_RUN:
			// A run given up halfway goes back to the crease it started from.
			if (!isBatsmanAtCreaseEndLine && currentState == BATSMAN_STATES.RUN)
			{
				turnBack();
			}
			_currentState = running;
			break;
		default:
			_currentState = shot;
			break;
		}
		currentState = state;
		animation_Child.CrossFade(InGamecontroller.SharedInstance.BatsmanAnimationClips[(int)state].name);
	}

	/// <summary>
	/// The computer's batsman plays a shot at a random angle as the ball reaches him.
	/// </summary>
	public void setopponentState()
	{
		if (_currentState == idle)
		{
			playShot(Random.Range(-1f, 1f), 1f);
		}
	}

	/// <summary>
	/// The batsmen swap ends: the non-striker faces the next ball.
	/// </summary>
	public void StrikeChange()
	{
		Player_Details striker = BatsmanObject;
		BatsmanObject = RunnerObject;
		RunnerObject = striker;
		int index = GameManager.SharedInstance.BatsManIndex;
		GameManager.SharedInstance.BatsManIndex = GameManager.SharedInstance.RunnerIndex;
		GameManager.SharedInstance.RunnerIndex = index;
		batsManType = BatsmanObject.batsManType;
	}

	/// <summary>
	/// Waits for the ball; the player's swipe plays the shot.
	/// </summary>
	public void idle()
	{
		if (!isEnableSwipeHandler)
		{
			return;
		}
		if (Input.GetMouseButtonDown(0))
		{
			swipeStart = Input.mousePosition;
		}
		else if (Input.GetMouseButtonUp(0) && isBallComing())
		{
			Vector3 swipe = Input.mousePosition - swipeStart;
			if (swipe.magnitude >= minSwipeLength)
			{
				playShot(swipe.x, swipe.y);
			}
		}
	}

	bool isBallComing()
	{
		return InGamecontroller.SharedInstance.currentState == INGAME_STATES.START_BOWLING || InGamecontroller.SharedInstance.currentState == INGAME_STATES.READY_TO_PLAY;
	}

	/// <summary>
	/// Swings the bat toward a screen direction: up is toward the bowler, down scoops the ball
	/// over the keeper. The front camera faces the batsman, so its right is his left.
	/// </summary>
	void playShot(float x, float y)
	{
		float side = GameManager.SharedInstance.isBackview ? x : -x;
		shotDirection = new Vector3(side, InGamecontroller.SharedInstance.isLaftShot ? loftHeight : 0f, y).normalized;
		isEnableSwipeHandler = false;
		isShotButtonVisible = false;
		if (y < 0f && -y > Mathf.Abs(x))
		{
			setCurrentStateTo(BATSMAN_STATES.SCOOP);
		}
		else if (Mathf.Abs(x) < y)
		{
			setCurrentStateTo(BATSMAN_STATES.STRAIGHT_DRIVE);
		}
		else
		{
			// The off side is to a right-hander's right.
			setCurrentStateTo((side > 0f) == (batsManType == BATSMAN_TYPE.RH_BATSMAN) ? BATSMAN_STATES.OFF_DRIVE : BATSMAN_STATES.ON_DRIVE);
		}
	}

	/// <summary>
	/// Holds the end of the swing; after a scoop the batsman comes back upright.
	/// </summary>
	void shot()
	{
		if (currentState == BATSMAN_STATES.SCOOP && !animation_Child.IsPlaying(InGamecontroller.SharedInstance.BatsmanAnimationClips[(int)currentState].name))
		{
			setCurrentStateTo(BATSMAN_STATES.SCOOP_RETURN);
		}
	}

	void startRun()
	{
		runFrom = runTo;
		runTo = (runFrom == battingCrease) ? new Vector3(battingCrease.x, battingCrease.y, Runner.SharedInstance.creasePosition.z) : battingCrease;
		isBatsmanAtCreaseEndLine = false;
	}

	void turnBack()
	{
		Vector3 crease = runTo;
		runTo = runFrom;
		runFrom = crease;
	}

	/// <summary>
	/// Both batsmen run, the non-striker the other way. A run counts when the striker reaches the
	/// far end; the player's batsmen go on running until the run is cancelled (at most 4 runs),
	/// the computer's stop at each end and run again while the ball is loose.
	/// </summary>
	void running()
	{
		// A run-out ends the running.
		if (isBatsManOut)
		{
			setCurrentStateTo(BATSMAN_STATES.IDLE_STAND);
			return;
		}
		transform.position = Vector3.MoveTowards(transform.position, runTo, runSpeed * Time.deltaTime);
		Transform runner = Runner.SharedInstance.transform;
		runner.position = new Vector3(runner.position.x, runner.position.y, battingCrease.z + Runner.SharedInstance.creasePosition.z - transform.position.z);
		insideCrease = Vector3.Distance(transform.position, runTo) <= creaseLength || Vector3.Distance(transform.position, runFrom) <= creaseLength;
		if (transform.position != runTo)
		{
			return;
		}
		isBatsmanAtCreaseEndLine = true;
		// A run counts only while the ball is live; once it is dead (a boundary, an umpire's call)
		// the batsmen stop at the end they reach.
		if (currentState == BATSMAN_STATES.RUN && InGamecontroller.SharedInstance.currentState == INGAME_STATES.READY_TO_PLAY)
		{
			RunningRuns++;
			InGamecontroller.SharedInstance.CurrentMatchRuns++;
			InGamecontroller.SharedInstance.MatchPartnerShip++;
			BatsmanObject.BatsmanRuns++;
			isLastBallRunComplete = true;
			isStrikeChanged = !isStrikeChanged;
			if (InGamecontroller.SharedInstance.isPlayerBatting && RunningRuns <= 3)
			{
				startRun();
				return;
			}
		}
		setCurrentStateTo(BATSMAN_STATES.IDLE_STAND);
	}
}
