using UnityEngine;

/// <summary>
/// The pitch marker the ball is bowled at. While the player places it, it is kept on the pitch.
/// </summary>
public class BallCursor : MonoBehaviour
{
	private static BallCursor _instance = null;

	public static BallCursor SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(BallCursor)) as BallCursor;
			return _instance;
		}
	}

	// The pitch: half its width, and where its length runs from the batsman's crease to the
	// bowler's end.
	public float pitchHalfWidth = 3f;
	public float batsmanEndLength = -10f;
	public float bowlerEndLength = 8f;

	public void BallCursorUpdate()
	{
		Vector3 position = transform.position;
		transform.position = new Vector3(Mathf.Clamp(position.x, -pitchHalfWidth, pitchHalfWidth), 0f, Mathf.Clamp(position.z, batsmanEndLength, bowlerEndLength));
	}
}
