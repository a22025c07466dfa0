using UnityEngine;

public partial class InGamecontroller : MonoBehaviour
{
	/// <summary>
	/// Enters a phase of the match: currentState names it and _currentState is the handler that
	/// UpdateState runs for it. A phase that starts with work of its own does it here, once.
	/// </summary>
	public void setCurrentInGameStateTo(INGAME_STATES state)
	{
		currentState = state;
		switch (state)
		{
		case INGAME_STATES.BASIC:
			setNewMatch();
			_currentState = showEntireGroundView;
			break;
		case INGAME_STATES.LOAD_OLD:
			// A resumed match puts back the kits, the players and the saved batsmen and bowler, and
			// goes on from the pitch.
			setTeamTextures();
			ActivateBatsMen();
			BatsmanScript.SharedInstance.setBatsManDetailsObject();
			BowlerScript.SharedInstance.SetBowlerDetailsObject();
			setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
			break;
		case INGAME_STATES.FUN:
			_currentState = funModeTutorial;
			break;
		case INGAME_STATES.SELECT_PLAYERS:
		case INGAME_STATES.TOSS_SHELL:
			_currentState = playersSelected;
			break;
		case INGAME_STATES.SHOW_PITCH:
			// The first match on each side shows its tutorial page, whose Next comes back here.
			if (isPlayerBatting ? showBattingtutorial : showBowlingTutorial)
			{
				_currentState = isPlayerBatting ? new CurrentState(battingTutorial) : bowlingTutorial;
			}
			else
			{
				isDisplayHud = true;
				waittoTap = 0;
				_currentState = showPitch;
			}
			break;
		case INGAME_STATES.READY_TO_PLAY:
			_currentState = readyToPlay;
			break;
		case INGAME_STATES.SET_GAMEPLAY:
			// A new delivery begins, so the over that ended before it is no longer just ended.
			GameManager.SharedInstance.OverChange = false;
			_currentState = setGamePlay;
			break;
		case INGAME_STATES.SET_BALL_CURSOR:
			_currentState = setBallCursor;
			break;
		case INGAME_STATES.SET_BOWLING_SPEED:
			_currentState = setBowlingSpeed;
			break;
		case INGAME_STATES.SET_SPIN_DIR:
			_currentState = setSpinDirection;
			break;
		case INGAME_STATES.START_BOWLING:
			_currentState = startBowling;
			break;
		case INGAME_STATES.SET_FUN_MODE:
			_currentState = SetFunMode;
			break;
		case INGAME_STATES.TOSS_SCREEN:
			_currentState = TossScreen;
			break;
		case INGAME_STATES.TOSS_RESULT:
			// The lost toss leaves the choice to the opponent, and the match goes on to the openers
			// by itself.
			if (!playerWinToss)
			{
				isPlayerBatting = !opponentSelectToBat;
				PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", isPlayerBatting ? 1 : 0);
				setCurrentInGameStateAfter(INGAME_STATES.START_BATSMAN_SELECT_SCREEN, 4f);
			}
			_currentState = TossResult;
			break;
		case INGAME_STATES.TARGET_SCREEN:
			_currentState = TargetScreeen;
			break;
		case INGAME_STATES.INGAME_TEAMS_PLAYER_SCREEN:
			_currentState = Ingame_Team_Players_Screen;
			break;
		case INGAME_STATES.START_BATSMAN_SELECT_SCREEN:
			// The sides of the first innings are known now; the second innings sets its own.
			if (!inningChange)
			{
				setTeamTextures();
				ActivateBatsMen();
			}
			GameStates.SetCurrent_State_TO(GAME_STATE.START_BATSMAN_SELECT_SCREEN);
			_currentState = startBatsMenSelectScreen;
			break;
		case INGAME_STATES.BOWLER_SELECT_SCREEN:
			_currentState = bowlerSelectScreen;
			break;
		case INGAME_STATES.BOWLER_RETURN_BACK:
			_currentState = bowlerReturnBack;
			break;
		case INGAME_STATES.BATSMAN_ENTERING_GROUND:
			_currentState = EnteringGroundState;
			break;
		case INGAME_STATES.BATSMAN_ENTER_CROSS:
			_currentState = resetFunMode;
			break;
		case INGAME_STATES.BATSMAN_EXIT_GROUND:
		case INGAME_STATES.EXIT_GROUND_BOWLED_OUT:
		case INGAME_STATES.EXIT_GROUND_CAUGHT_OUT:
			_currentState = ExitGround;
			break;
		case INGAME_STATES.INNING_END:
			_currentState = inningEnd;
			break;
		case INGAME_STATES.MATCH_END:
			_currentState = matchEnd;
			break;
		case INGAME_STATES.UMPIRE_DECISION:
			// The umpire's signals drive the match until they end.
			_currentState = null;
			break;
		}
	}

	/// <summary>
	/// Runs every GUI pass of the match: the HUD while it is shown, the effect on show, then the
	/// current phase.
	/// </summary>
	public void UpdateState()
	{
		if (isDisplayHud)
		{
			DisplayHUD();
			Tutorial.SharedInstance.TutorialGUI();
		}
		if (Effects.SharedInstance.showEffect)
		{
			Effects.SharedInstance.EffectsGUI();
		}
		if (_currentState != null)
		{
			_currentState();
		}
	}

	/// <summary>
	/// What a new match sets before the ground view: the overs and the batting side as the match
	/// was set up, the toss of a batting-and-bowling match, the target of a single-role, story or
	/// challenge match, the objectives popup of story and challenge, and the power-up and field
	/// choices.
	/// </summary>
	void setNewMatch()
	{
		Init();
		if (isBattingBowling)
		{
			playerWinToss = Random.Range(0, 2) == 0;
			opponentSelectToBat = Random.Range(0, 2) == 0;
		}
		else if (DataPrefix == "S")
		{
			TargetRuns = GameManager.SharedInstance.StoryTargetRuns[GameManager.SharedInstance.StoryCount];
		}
		else if (DataPrefix == "C")
		{
			TargetRuns = isPlayerBatting ? GameManager.SharedInstance.ChallengeMode_Batting_TargetRuns[GameManager.SharedInstance.Batting_Challenges_Count] : GameManager.SharedInstance.ChallengeMode_Bowling_TargetRuns[GameManager.SharedInstance.Bowling_Challenges_Count];
		}
		else
		{
			// Runs an over for easy, medium and hard, as a resumed match draws them.
			float[] difficultyLevel = { 7.40f, 8.5f, 8.8f, 10f, 12f, 18f };
			int level = PlayerPrefs.GetInt("DifficultyIndex") * 2;
			TargetRuns = (int)(Random.Range(difficultyLevel[level], difficultyLevel[level + 1] + 1) * TotalOversToPlay);
		}
		isShowInstructionPopUp = DataPrefix == "S" || DataPrefix == "C";
		isSelectPowerUp = true;
		isEnableFieldingSelection = true;
	}

	/// <summary>
	/// The automatic pick of the opponent's openers, batsman or bowler has ended: play goes on as
	/// that screen's Next takes it, the openers walking in or the pitch.
	/// </summary>
	void playersSelected()
	{
		setCurrentInGameStateTo(GameStates.previousState == GAME_STATE.START_BATSMAN_SELECT_SCREEN ? INGAME_STATES.BATSMAN_ENTERING_GROUND : INGAME_STATES.SHOW_PITCH);
	}
}
