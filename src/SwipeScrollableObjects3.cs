using UnityEngine;

/// <summary>
/// A selection carousel.
/// </summary>
public class SwipeScrollableObjects3 : MonoBehaviour
{

	public static int currentSelectedOption;
}
