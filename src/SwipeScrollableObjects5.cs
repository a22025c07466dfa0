/*
 * This scroll script copies touch position to the objects in array.
 */

using UnityEngine;

/// <summary>
/// Moves each obj sideways with the swipe control's smoothValue. Needs two or more objects.
/// </summary>
public class SwipeScrollableObjects5 : MonoBehaviour {
	
	/// <summary>
	/// SwipeControl Object
	/// </summary>
	public SwipeControl6 swipeCtrl;								/* SwipeControl object*/
	private float xDist;										/* distance vector between max and min*/
	private float xDistFactor;									/* 1/Distance vector between max and min*/
	private float rememberYPos;									/* Remember Y value(Height) */
	public static int currentSelectedOption;
	/// <summary>
	/// Scroll Objects Position and etc.
	/// </summary>
	public Transform[] obj = new Transform[0];					/* Objects to be controlled with swipe */
	public float minXPos;									    /* min x Position */
	public float maxXPos = 250f;							   	/* max x Position */
	private float swipeSmoothFactor = 1f;						/* how many scroll objects it displays */
	private bool isPlayerSelectRightLimitOver = true;	/* Right Button Tap */
	private bool isPlayerSelectLeftLimitOver;	/* Left Button Tap */
	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake () {
	}
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		xDist = maxXPos - minXPos;
		xDistFactor = 1f / xDist;
		// If no swipe control exists, make one
		if( !swipeCtrl )
			swipeCtrl = gameObject.AddComponent<SwipeControl6>();
		/// <summary>
		/// Swipe Control Start
		/// </summary>
		swipeCtrl.skipAutoSetup = true;
		swipeCtrl.clickEdgeToSwitch = false;
		swipeCtrl.SetMouseRect( new Rect( 0, 1000, Screen.width, Screen.height/2 ) );
		swipeCtrl.maxValue 			= obj.Length - 1;// Last element starts with zero
		swipeCtrl.currentValue 		= swipeCtrl.maxValue;
		// Example: 8 objects give maxValue 7, startValue RoundToInt(3.5) = 4 and swipeSmoothFactor
		// 1/7.
		swipeCtrl.startValue 		= Mathf.RoundToInt( swipeCtrl.maxValue*0.5f );
		// Integer division: a single object gives maxValue 0, and this line throws.
		swipeCtrl.partWidth			= Screen.width / swipeCtrl.maxValue;	/* It has owns on OnGUI, but for first initialization of swipeSmoothFactor. */
		swipeCtrl.Setup();  	
		
		swipeSmoothFactor 	        = 1f / swipeCtrl.maxValue;
		// An empty obj fails here. currentValue is then reset to 0, so the row opens on obj[0].
		rememberYPos                = obj[0].position.y;
		/// <summary>
		/// When ever swipeCtrl is not initialized in other class, it initializes value to zero.
		/// </summary> 
		swipeCtrl.currentValue = 0;
	}
	/// <summary>
	/// Raises the GU event.
	/// </summary>
	void OnGUI () {

		gui.setGUIScale();
		// Object f goes to x = minXPos + (f - smoothValue) * xDist / maxValue. With minXPos 0,
		// maxXPos 250 and 8 objects, f 4 at smoothValue 3 sits near 35.7. z is -313 at smoothValue
		// and goes up to one unit more negative with distance.
		currentSelectedOption 	= swipeCtrl.currentValue;
		/* copy X & Design Scroll effect*/
		for( int f = 0; f < obj.Length; f++ ){
			//f => Current Objects 

			obj[f].transform.position = new Vector3(
				(minXPos + f*(xDist*swipeSmoothFactor) - (swipeCtrl.smoothValue)*swipeSmoothFactor*xDist),
				obj[f].transform.position.y,
			    -313 + -Mathf.Clamp( Mathf.Abs( f-swipeCtrl.smoothValue ), 0f, 1f )
			);
		}

		#region Control Button Right and Left
		if(!GameManager.SharedInstance.isShowTeamWarningPopUp && GameStates.currentState == GAME_STATE.SELECT_TEAM){
			// With ||, a click on the invisible 100x100 hit area means the image button is not
			// drawn that frame.
			if( gui.Button( 37, 345, 100, 100, string.Empty ,GUIStyle.none) || gui.Button
			   ( 60, 365, 44, 60, IMAGE_TYPE.Bk_Btn_QP_TeamSelect_Previous_Normal,
			           IMAGE_TYPE.Bk_Btn_QP_TeamSelect_Previous_Normal) ){
				// Previous raises currentValue and stops at maxValue, the last index. It also
				// clears Next's limit flag.
				if(!isPlayerSelectLeftLimitOver && swipeCtrl.currentValue < swipeCtrl.maxValue){					
					isPlayerSelectRightLimitOver = false;
					Debug.Log("Left Button Clicked " +currentSelectedOption);

					swipeCtrl.currentValue++;
					currentSelectedOption 	= swipeCtrl.currentValue;
					if(swipeCtrl.currentValue == swipeCtrl.maxValue){
						isPlayerSelectLeftLimitOver = true;
					}
				}else{
					swipeCtrl.currentValue = swipeCtrl.maxValue;
				}
			}
		}

		if(!GameManager.SharedInstance.isShowTeamWarningPopUp && GameStates.currentState == GAME_STATE.SELECT_TEAM){
			if( gui.Button( 823, 345, 100, 100, string.Empty ,GUIStyle.none) || gui.Button
			   ( 853, 365, 44, 60, IMAGE_TYPE.Bk_Btn_QP_TeamSelect_Next_Normal,
			           IMAGE_TYPE.Bk_Btn_QP_TeamSelect_Next_Normal) ){
				// Next lowers currentValue and stops at 0. Its limit flag starts true because the
				// row opens at 0, so Next only re-sets 0 until Previous is pressed.
				if(!isPlayerSelectRightLimitOver && swipeCtrl.currentValue > 0){					
					isPlayerSelectLeftLimitOver = false;
					Debug.Log("Left Button Clicked " +currentSelectedOption);

					swipeCtrl.currentValue--;
					currentSelectedOption 	= swipeCtrl.currentValue;
					if(swipeCtrl.currentValue == 0){
						isPlayerSelectRightLimitOver = true;
					}
				}
				else
				{
					isPlayerSelectRightLimitOver = true;
					swipeCtrl.currentValue = 0;
				}
			}
		}
		#endregion
	}
}
