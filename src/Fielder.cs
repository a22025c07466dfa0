using UnityEngine;
using System.Collections;

/// <summary>
/// One fielder. He waits at his spot of the fielding layout; the one nearest the ball (picked by
/// InGamecontroller.ActivateNearFielder) runs to it, picks it up and throws it to the keeper. The
/// bowler carries one too (Bowler set) and chases a ball that no fielder goes for.
/// </summary>
public class Fielder : MonoBehaviour
{

	public static bool fieldingActivated;
	public static bool MoveBowlerTowardBall;
	public bool activate;
	public Transform Bowler;
	public Vector3 IdlePosition;
	public float runSpeed = 7f;
	// The ball is picked up within this distance on the ground.
	public float pickUpDistance = 1.5f;

	public void StartFielder()
	{
		StopAllCoroutines();
		activate = false;
		if (Bowler == null)
		{
			transform.position = IdlePosition;
		}
	}

	void Update()
	{
		BallScript ball = BallScript.SharedInstance;
		bool isChasing = (Bowler == null) ? (activate && fieldingActivated) : MoveBowlerTowardBall;
		if (!isChasing || ball.isBallInFielderHand || ball.isBallThrownAtWeeketKeeper || ball.isBallAtWicketKeeper)
		{
			return;
		}
		Vector3 ballOnGround = new Vector3(ball.transform.position.x, transform.position.y, ball.transform.position.z);
		transform.LookAt(ballOnGround);
		transform.position = Vector3.MoveTowards(transform.position, ballOnGround, runSpeed * Time.deltaTime);
		if (Vector3.Distance(transform.position, ballOnGround) <= pickUpDistance)
		{
			StartCoroutine(ThrowToWicketKeeper());
		}
	}

	IEnumerator ThrowToWicketKeeper()
	{
		BallScript ball = BallScript.SharedInstance;
		ball.isBallInFielderHand = true;
		ball.setBallVelocitToZero();
		ball.GetComponent<Rigidbody>().isKinematic = true;
		ball.transform.position = transform.position + Vector3.up;
		yield return new WaitForSeconds(0.5f);
		// A longer throw flies higher and takes longer.
		float distance = Vector3.Distance(ball.transform.position, ball.WicketKeeperGlovesPosition.position);
		ball.setNearLobTrajectoryVariables(Mathf.Clamp(20f / distance, 0.5f, 2f), distance / 10f);
		ball.isBallThrownAtWeeketKeeper = true;
	}
}
