using UnityEngine;

/// <summary>
/// Slow-motion replay of a lofted shot. BallScript turns batsManSlow on and stops the game's time;
/// the replay runs on real time and lets the game's time go on when it ends.
/// </summary>
public class Batsman_Slow_Animation : MonoBehaviour
{
	public static GameObject batsManSlow;
	public static bool is_BatsmanSlow_Animation_Playing;

	public float replaySeconds = 3f;
	private float startTime;

	void Awake()
	{
		batsManSlow = gameObject;
		is_BatsmanSlow_Animation_Playing = false;
		gameObject.SetActive(false);
	}

	void OnEnable()
	{
		is_BatsmanSlow_Animation_Playing = true;
		startTime = Time.realtimeSinceStartup;
	}

	void Update()
	{
		if (Time.realtimeSinceStartup - startTime >= replaySeconds)
		{
			is_BatsmanSlow_Animation_Playing = false;
			Time.timeScale = 1f;
			gameObject.SetActive(false);
		}
	}
}
