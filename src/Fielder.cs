using UnityEngine;

/// <summary>
/// One fielder.
/// </summary>
public class Fielder : MonoBehaviour
{

	public static bool fieldingActivated;
	public static bool MoveBowlerTowardBall;
	public bool activate;
	public Transform Bowler;
	public Vector3 IdlePosition;

	public void StartFielder() { }
}
