using UnityEngine;

/// <summary>
/// The batsman's stumps; the ball breaks them with the clip named after the STUMPS_ANIMATION.
/// </summary>
public class Stumps : MonoBehaviour
{
	private static Stumps _instance = null;

	public static Stumps SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(Stumps)) as Stumps;
			return _instance;
		}
	}

	public void play(STUMPS_ANIMATION stumpsAnimation)
	{
		GetComponent<Animation>().Play(stumpsAnimation.ToString());
	}
}
