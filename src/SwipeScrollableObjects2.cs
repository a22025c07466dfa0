using UnityEngine;

/// <summary>
/// A selection carousel.
/// </summary>
public class SwipeScrollableObjects2 : MonoBehaviour
{

	public static int currentSelectedOption;
}
