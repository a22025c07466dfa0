using UnityEngine;

/// <summary>
/// The story board: moves each card sideways with the swipe control's smoothValue, as the team
/// carousels do, and keeps the option the control stands on. The challenge boards are the same
/// with an option of their own. Set up each time the board is shown, since the two challenge
/// boards share one control. Needs two or more cards.
/// </summary>
public class SwipeScrollableObjects1 : MonoBehaviour {

	public SwipeControl5 swipeCtrl;								/* the board's swipe control */
	public static int currentSelectedOption;
	public Transform[] obj = new Transform[0];					/* cards moved with the swipe */
	public float minXPos;										/* min x Position */
	public float maxXPos = 250f;								/* max x Position */

	void OnEnable () {
		// The whole screen above the bottom strip, whose Back and Next buttons take no swipe.
		swipeCtrl.SetMouseRect( new Rect( 0, Screen.height/10, Screen.width, Screen.height*9/10 ) );
		swipeCtrl.maxValue 			= obj.Length - 1;
		swipeCtrl.partWidth			= Screen.width / swipeCtrl.maxValue;
	}

	void Update () {
		Select( swipeCtrl.currentValue );
		for( int f = 0; f < obj.Length; f++ ){
			obj[f].position = new Vector3( minXPos + (f - swipeCtrl.smoothValue)*(maxXPos - minXPos)/swipeCtrl.maxValue, obj[f].position.y, obj[f].position.z );
		}
	}

	protected virtual void Select ( int option ) {
		currentSelectedOption = option;
	}
}
