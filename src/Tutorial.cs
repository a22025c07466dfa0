using UnityEngine;

public class Tutorial : MonoBehaviour {
	
	static Tutorial _instance = null;
	/// <summary>
	/// Looked up lazily. While no Tutorial exists this stays null, and every access searches again.
	/// </summary>
	public static Tutorial SharedInstance
	{
		get
		{
			if(_instance == null)
				_instance = FindObjectOfType(typeof(Tutorial)) as Tutorial;
			
			return _instance;
		}
	}
	
	delegate void CurrentState();
	CurrentState _currentTutorial;
	
	public TUTORIAL currentTutorial;								// 튜토리얼을 바꾸다
	public bool showTutorial;							// 튜토리얼을 표시합니다

	Color color = new Color(255/255f,68/255f,26/255f);
	
	
	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Draws the hint picked by the last ShowHelpFor call. It draws nothing before the first call
	/// or after NONE.
	/// </summary>
	public void TutorialGUI()
	{

		if(_currentTutorial != null && currentTutorial != TUTORIAL.NONE)
		{
			_currentTutorial();
		}
	}
	
	// 튜토리얼 도움말 설정
	public void ShowHelpFor(TUTORIAL state)
	{
		// showTutorial is set true before the switch, and only the NONE case clears it.
		currentTutorial = state;
		showTutorial = true;
		
		// A value with no case here keeps the previously picked hint delegate, even though
		// currentTutorial changes.
		switch (currentTutorial)
		{
			// 도움말 없음
		case TUTORIAL.NONE:
			showTutorial = false;
			_currentTutorial = null;
			break;
			// tap to continue 튜토리얼 팝업 화면
		case TUTORIAL.TAP_TO_CONTINUE:
			_currentTutorial 	= HelpTapToContinue;
			break;
			// 쿼터 화면에서 볼 커스럼에 설명팝업화면
		case TUTORIAL.BALL_CURSOR:
			_currentTutorial 	= HelpBallCursor;
			break;
			// 투구 속도 튜토리얼 팝업화면
		case TUTORIAL.BOWLING_SPEED:
			_currentTutorial	= HelpBallSpeed;
			break;
			// 투구 방향 튜토리얼 팝업화면
		case TUTORIAL.BOWLING_DIRECTION:
			_currentTutorial 	= HelpBallDirection;
			break;
			// 투구 Tap Ui 튜토리얼 팝업화면
		case TUTORIAL.BOWLING_SIDE_CHANGE:
			_currentTutorial 	= HelpSideChange;
			break;
		case TUTORIAL.FIELD_POSITION_LEFT:
			_currentTutorial = HelpFieldPositionLeft;
			break;
		case TUTORIAL.FIELD_POSITION_RIGHT:
			_currentTutorial = HelpFieldPositionRight;
			break;
		case TUTORIAL.BATTING_LEFT_ARROW:
			_currentTutorial = HelpBattingLeftArrow;
			break;
		case TUTORIAL.BATTING_RIGHT_ARROW:
			_currentTutorial = HelpBattingRightArrow;
			break;

		case TUTORIAL.BATTING_LOFT:
			_currentTutorial = HelpBattingLoft;
			break;
			
		case TUTORIAL.BATTING_SWIPE_CONTROL:
			_currentTutorial = HelpBattingSwipeControl;
			break;

		}
	}

	/// <summary>
	/// 계속하려면 Tap_help_continue 도움말
	/// </summary>
	void HelpTapToContinue()
	{
		// Show Help
		gui.Label(407,300,180,35,"TAP TO CONTINUE", 16, color);

	}

	/// <summary>
	/// Ball Cursor Help
	/// </summary>
	void HelpBallCursor()
	{
		gui.DrawTexture(460,340,85,120,IMAGE_TYPE.TEX_TUTORIAL);
		// Instruction labels share the 350x50 box at 407,316, while the pointer texture's position
		// changes with each hint.
		gui.Label(407,316,350,50,"Hold and move this cursor to set pitch marker",14,color);

	}

	/// <summary>
	/// HelpBallSpeed 속도
	/// </summary>
	void HelpBallSpeed()
	{
		gui.DrawTexture(3,513,85,120,IMAGE_TYPE.TEX_TUTORIAL);
		gui.Label(407,316,350,50,"Tap to set bowling speed",14,color);
	}

	/// <summary>
	/// 볼홀 방향
	/// </summary>
	void HelpBallDirection()
	{
		gui.DrawTexture(52,523,85,120,IMAGE_TYPE.TEX_TUTORIAL);
		gui.Label(407,316,350,50,"Tap to set Spin direction",14,color);
	}
	
	void HelpSideChange()
	{
		// This hint, and the field-position and batting hints, draw only the 85x120 pointer with
		// no text.
		gui.DrawTexture(12,360,85,120,IMAGE_TYPE.TEX_TUTORIAL);
	}

	void HelpFieldPositionLeft()
	{
		gui.DrawTexture(725,412,85,120,IMAGE_TYPE.TEX_TUTORIAL);
	}

	void HelpFieldPositionRight()
	{
		gui.DrawTexture(878,412,85,120,IMAGE_TYPE.TEX_TUTORIAL);
	}

	void HelpBattingLeftArrow()
	{
		gui.DrawTexture(152,250,85,120,IMAGE_TYPE.TEX_TUTORIAL);
	}

	void HelpBattingRightArrow()
	{
		gui.DrawTexture(740,250,85,120,IMAGE_TYPE.TEX_TUTORIAL);
	}

	void HelpBattingSwipeControl()
	{
		gui.DrawTexture(0,0,85,120,IMAGE_TYPE.TEX_TUTORIAL);
	}

	void HelpBattingLoft()
	{
		gui.DrawTexture(11,227,85,120,IMAGE_TYPE.TEX_TUTORIAL);
	}

}
