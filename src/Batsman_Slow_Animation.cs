using UnityEngine;

/// <summary>
/// Slow-motion replay of a lofted shot.
/// </summary>
public class Batsman_Slow_Animation : MonoBehaviour
{
	public static GameObject batsManSlow;
	public static bool is_BatsmanSlow_Animation_Playing;
}
