using UnityEngine;

/// <summary>
/// The wicket-keeper.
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
	public bool isPlayingDive;
	public bool runFlag;
	public bool stumpRightSide;

	public void stumping() { }
	public void setCurrentStateTo(WICKET_KEEPER_STATES state) { }
	public void setWicketKeeperState() { }
	public void StartWicketKeeper() { }
}
