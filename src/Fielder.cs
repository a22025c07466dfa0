using UnityEngine;
using System.Collections;

/// <summary>
/// One fielder. He waits at his spot of the fielding layout; the one nearest the ball (picked by
/// InGamecontroller.ActivateNearFielder) runs to it, picks it up and throws it to the keeper. A ball
/// off the bat that reaches him before it touches the ground or the rope he waits under and
/// catches: the batsman is out. The bowler carries one too (Bowler set) and chases a ball that no
/// fielder goes for.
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
	// A ball in the air is caught once it has come down to this height above his feet.
	public float catchHeight = 2.5f;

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
			bool isInTheAir = ball.isHitToBat && !ball.isBallGrounded && !ball.isHitToBoundaryLine;
			ball.isFielderWaitingForBall = isInTheAir && ball.transform.position.y > transform.position.y + catchHeight;
			if (!isInTheAir)
			{
				StartCoroutine(ThrowToWicketKeeper());
			}
			else if (!ball.isFielderWaitingForBall)
			{
				CatchBall();
			}
		}
	}

	void CatchBall()
	{
		BallScript ball = TakeBall();
		fieldingActivated = false;
		MoveBowlerTowardBall = false;
		ball.setBatsmanOut("Caught");
		MySound.playCommentary(SOUND_CLIP.COMMENTARY_CATCHOUT, transform);
	}

	IEnumerator ThrowToWicketKeeper()
	{
		BallScript ball = TakeBall();
		yield return new WaitForSeconds(0.5f);
		// A longer throw flies higher and takes longer.
		float distance = Vector3.Distance(ball.transform.position, ball.WicketKeeperGlovesPosition.position);
		ball.setNearLobTrajectoryVariables(Mathf.Clamp(20f / distance, 0.5f, 2f), distance / 10f);
		ball.isBallThrownAtWeeketKeeper = true;
	}

	BallScript TakeBall()
	{
		BallScript ball = BallScript.SharedInstance;
		ball.isBallInFielderHand = true;
		ball.setBallVelocitToZero();
		ball.GetComponent<Rigidbody>().isKinematic = true;
		ball.transform.position = transform.position + Vector3.up;
		return ball;
	}
}
