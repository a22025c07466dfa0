using UnityEngine;

/// <summary>
/// The striker and the non-striker.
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
	public float batOffLength;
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
	public bool isStrikeChanged;
	public GameObject pos;
	public int RunningRuns;
	public Vector3 shotDirection;

	public void idle() { }
	public void setBatsManDetailsObject() { }
	public void setCurrentStateTo(BATSMAN_STATES state) { currentState = state; }
	public void setopponentState() { }
	public void StartBatsMan() { }
	public void StrikeChange() { }
}
