using UnityEngine;

/// <summary>
/// Swipe value control of a team carousel.
/// </summary>
public class SwipeControl6 : MonoBehaviour
{

	public bool skipAutoSetup;
	public bool clickEdgeToSwitch;
	public int maxValue;
	public int currentValue;
	public int startValue;
	public float partWidth;
	public float smoothValue;

	public void SetMouseRect(Rect rect) { }
	public void Setup() { }
}
