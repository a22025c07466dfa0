using UnityEngine;

/// <summary>
/// The bowler.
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

	public void SetBowlerDetailsObject() { }
	public void StartBowler() { }
}
