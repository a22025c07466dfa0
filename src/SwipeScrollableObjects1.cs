using UnityEngine;

/// <summary>
/// A selection carousel.
/// </summary>
public class SwipeScrollableObjects1 : MonoBehaviour
{

	public static int currentSelectedOption;
}
