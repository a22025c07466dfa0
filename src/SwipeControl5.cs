using UnityEngine;

/// <summary>
/// Swipe value control of a carousel: a swipe across the mouse rect, or a tap near its left or
/// right edge, moves currentValue one step between 0 and maxValue, and smoothValue glides after
/// it. The cards run from right to left on screen, as the team arrows show (the left arrow raises
/// the value), so a swipe to the right or a tap on the left edge raises it.
/// </summary>
public class SwipeControl5 : MonoBehaviour
{

	public bool skipAutoSetup;						/* Setup is left to the caller (every caller sets this) */
	public bool clickEdgeToSwitch = true;			/* a tap in the left or right quarter of the mouse rect switches */
	public int maxValue;
	public int currentValue;
	public int startValue;
	public float partWidth;							/* a swipe over more than half this many screen pixels switches */
	public float smoothValue;
	private Rect mouseRect;							/* screen pixels, origin at the bottom left as Input.mousePosition */
	private Vector3 downPosition;
	private bool isTouched;

	public void SetMouseRect(Rect rect)
	{
		mouseRect = rect;
	}

	/// <summary>
	/// smoothValue starts from the value set so far and currentValue goes to startValue, so the row
	/// glides from the one to the other.
	/// </summary>
	public void Setup()
	{
		smoothValue = currentValue;
		currentValue = startValue;
	}

	/// <summary>
	/// Back to the first card, without the glide.
	/// </summary>
	public void ResetValues()
	{
		currentValue = 0;
		smoothValue = 0;
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			downPosition = Input.mousePosition;
			isTouched = mouseRect.Contains(downPosition);
		}
		if (Input.GetMouseButtonUp(0) && isTouched)
		{
			isTouched = false;
			float swipe = Input.mousePosition.x - downPosition.x;
			if (Mathf.Abs(swipe) > partWidth * 0.5f)
			{
				currentValue += swipe > 0 ? 1 : -1;
			}
			else if (clickEdgeToSwitch && downPosition.x < mouseRect.x + mouseRect.width * 0.25f)
			{
				currentValue++;
			}
			else if (clickEdgeToSwitch && downPosition.x > mouseRect.x + mouseRect.width * 0.75f)
			{
				currentValue--;
			}
			currentValue = Mathf.Clamp(currentValue, 0, maxValue);
		}
		smoothValue = Mathf.Lerp(smoothValue, currentValue, Time.deltaTime * 10f);
	}
}
