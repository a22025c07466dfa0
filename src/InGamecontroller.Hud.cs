/*
 * Draws the in-match heads-up display each time DisplayHUD is called, and handles taps on its
 * buttons in the same pass, so drawing and input are interleaved. The stored "DataPrefix"
 * preference picks between two nearly identical passes. Values "S" and "C" get per-story flags,
 * cumulative story scores and fixed batter names. Any other value gets a plain layout built only
 * from the current match and the live batsman objects. Both passes share class state with the rest
 * of InGamecontroller: they advance call counters, slide runRateOffset, recompute ballsRemaining,
 * cycle FieldingIndex and can switch the state to START_BOWLING through setCurrentInGameStateTo.
 */
using UnityEngine;

public partial class InGamecontroller : MonoBehaviour
{
	/// <summary>
	/// Called repeatedly. Several counters and offsets here change by a fixed step per call, so
	/// their delays and slide speeds are measured in calls, not seconds. It returns nothing and
	/// reports choices only through fields and the bowling state change.
	/// </summary>
	public void DisplayHUD()
	{
		// Logs BowlingChallenge_HitCount on every call, whichever pass runs below.
		Debug.Log("Hit Count >>>> " + BowlingChallenge_HitCount);
		// The preference is read again further down to choose the flag set, the score text and the
		// target line. Any value other than "S" or "C" falls through to the plain pass in the else
		// branch.
		if (PlayerPrefs.GetString("DataPrefix") == "S" || PlayerPrefs.GetString("DataPrefix") == "C")
		{
			// The tap prompt is a picture only, with no button behind it. It appears only while
			// the pitch is shown and isShowTapToPlay is set.
			if (isShowTapToPlay && currentState == INGAME_STATES.SHOW_PITCH)
			{
				gui.DrawTexture(852f, 305f, 88f, 88f, IMAGE_TYPE.Bk_Btn_Ingame_TapWhenReady_Normal);
			}
			// The ball indicator is hidden only during the umpire decision; in every other state
			// it is drawn on each call.
			if (currentState != INGAME_STATES.UMPIRE_DECISION)
			{
				BallIndicatorScript.SharedInstance.DisplayIndicator();
			}
			// waitforsometime grows by one per call while the player bats with the button enabled,
			// and nothing here resets it. The stroke button and toggle therefore show from the
			// 41st such call onward.
			if (isPlayerBatting && showLaftButton)
			{
				waitforsometime++;
				if (waitforsometime > 40)
				{
					showStrokeButton = true;
					if (!GameManager.SharedInstance.isJoyStickMode && isPlayerBatting && showLaftButton)
					{
						// ToggleButton receives the current isLaftShot and returns the new state,
						// so the field must be written back on every call for a tap to stick. In
						// joystick mode the toggle is skipped, but showStrokeButton is still set.
						isLaftShot = gui.ToggleButton(835f, 450f, 108f, 108f, IMAGE_TYPE.Bk_Btn_Ingame_HUD_Laft_Normal, IMAGE_TYPE.Bk_Btn_Ingame_HUD_Laft_Active, isLaftShot);
					}
				}
			}
			else
			{
				// Leaving the batting-with-button condition clears playSoundOnce, so anything
				// guarded by it can fire again the next time the condition holds.
				playSoundOnce = false;
			}
			// The side picker shows only while the computer side bats and moveOut holds -1.
			// waittoChangeSide counts calls and is not reset here, so the panel appears from the
			// 11th qualifying call.
			if (!isPlayerBatting && showSideSelectionBtn && GameManager.SharedInstance.moveOut == -1)
			{
				waittoChangeSide++;
				if (waittoChangeSide > 10)
				{
					gui.DrawTexture(805f, 132f, 133f, 76f, IMAGE_TYPE.Bk_Tex_Ingame_SideChange_Normal_Bg);
					gui.Label(820f, 195f, 100f, 65f, "Change Side", 24, Color.white, TextAnchor.MiddleCenter);
					// Each side accepts a tap on either an invisible 50 by 50 hit area or the
					// small arrow image. BowlerSideChange and isLeftSideBowler are always written
					// together, which keeps the two in step.
					if (gui.Button(782f, 200f, 50f, 50f, string.Empty, GUIStyle.none) || gui.Button(795f, 218f, 27f, 22f, IMAGE_TYPE.Bk_Tex_Ingame_left_arrow_indicator, IMAGE_TYPE.Bk_Tex_Ingame_left_arrow_indicator, isSelected: false))
					{
						BowlerSideChange = 0;
						isLeftSideBowler = true;
					}
					if (gui.Button(908f, 200f, 50f, 50f, string.Empty, GUIStyle.none) || gui.Button(920f, 218f, 27f, 22f, IMAGE_TYPE.Bk_Tex_Ingame_right_arrow_indicator, IMAGE_TYPE.Bk_Tex_Ingame_right_arrow_indicator, isSelected: false))
					{
						BowlerSideChange = 1;
						isLeftSideBowler = false;
					}
					// Only values 0 and 1 draw a side marker; any other BowlerSideChange value
					// leaves the panel without one.
					switch (BowlerSideChange)
					{
					case 0:
						gui.DrawTexture(822f, 55f, 30f, 126f, IMAGE_TYPE.Bk_Tex_Ingame_SideChange_Left_Normal);
						break;
					case 1:
						gui.DrawTexture(890f, 55f, 30f, 126f, IMAGE_TYPE.Bk_Tex_Ingame_SideChange_Right_Normal);
						break;
					}
				}
			}
			// runRateOffset moves by 2 per call. Moving down, it keeps rising while it is at or
			// below runrateplatemovement: with a limit of 10 it goes 0, 2, ... 10, 12 and then
			// stops, overshooting by up to 2. Moving back, it keeps falling while it is at or
			// above -2, so from 0 it goes to -2, then -4, and rests there.
			if (moveDown)
			{
				if (runRateOffset <= runrateplatemovement)
				{
					runRateOffset += 2f;
				}
			}
			else if (runRateOffset >= -2f)
			{
				runRateOffset -= 2f;
			}
			// The strip spans the full 960-unit width from y 584 to 640. The flags, score, overs
			// and batter labels below are all placed inside that band.
			gui.DrawTexture(0f, 584f, 960f, 56f, IMAGE_TYPE.Bk_Tex_IngameHUD_Strip);
			if (PlayerPrefs.GetString("DataPrefix") == "S")
			{
				// StoryCount selects which flag images and which name array apply. A value outside
				// 0 to 15 matches no case, so no flags or team label are drawn.
				switch (GameManager.SharedInstance.StoryCount)
				{
				case 0:
					gui.DrawTexture(0f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flags_Ingame_HUD_Left_Central_Zone);
					gui.DrawTexture(772f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flags_Ingame_HUD_Right_North_Zone);
					gui.Label(188f, 583f, 75f, 50f, "CZ", 20, Color.white);
					break;
				case 1:
				case 2:
				case 3:
				case 4:
					// Each flag image is found by adding a team index to the first member of a
					// set, which relies on IMAGE_TYPE members being contiguous in team order. The
					// left flag and the label show the batting side, and the right flag shows the
					// other side. For example, with the player batting and playerTeamIndex 2, the
					// left flag is the base plus 2 and the label is CountryNames[2].
					gui.DrawTexture(0f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Left_India + (isPlayerBatting ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.DrawTexture(772f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Right_India + ((!isPlayerBatting) ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.Label(188f, 583f, 75f, 50f, isPlayerBatting ? CountryNames[GameManager.SharedInstance.playerTeamIndex] : CountryNames[GameManager.SharedInstance.opponentTeamIndex], 20, Color.white);
					break;
				case 5:
					Debug.Log(">> " + GameManager.SharedInstance.opponentTeamIndex);
					gui.DrawTexture(0f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Left_India + (isPlayerBatting ? GameManager.SharedInstance.playerTeamIndex : 5));
					gui.DrawTexture(772f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Right_India + ((!isPlayerBatting) ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					// This case labels the batting side from CountryNames_Test, as cases 13 to 15
					// do, instead of CountryNames.
					gui.Label(188f, 583f, 75f, 50f, isPlayerBatting ? CountryNames_Test[GameManager.SharedInstance.playerTeamIndex] : CountryNames_Test[GameManager.SharedInstance.opponentTeamIndex], 20, Color.white);
					break;
				case 6:
					// Cases 6 and 8 to 10 use a separate flag set and the CountryNames_IPL array,
					// indexed by the same team index as the other cases.
					gui.DrawTexture(0f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flags_Ingame_HUD_Left_IPL_Hyderabad_Sunrisers + (isPlayerBatting ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.DrawTexture(772f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flags_Ingame_HUD_Right_IPL_Hyderabad_Sunrisers + ((!isPlayerBatting) ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.Label(188f, 583f, 75f, 50f, isPlayerBatting ? CountryNames_IPL[GameManager.SharedInstance.playerTeamIndex] : CountryNames_IPL[GameManager.SharedInstance.opponentTeamIndex], 20, Color.white);
					break;
				case 7:
					gui.DrawTexture(0f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Left_India + (isPlayerBatting ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.DrawTexture(772f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Right_India + ((!isPlayerBatting) ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.Label(188f, 583f, 75f, 50f, isPlayerBatting ? CountryNames[GameManager.SharedInstance.playerTeamIndex] : CountryNames[GameManager.SharedInstance.opponentTeamIndex], 20, Color.white);
					break;
				case 8:
				case 9:
				case 10:
					gui.DrawTexture(0f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flags_Ingame_HUD_Left_IPL_Hyderabad_Sunrisers + (isPlayerBatting ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.DrawTexture(772f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flags_Ingame_HUD_Right_IPL_Hyderabad_Sunrisers + ((!isPlayerBatting) ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.Label(188f, 583f, 75f, 50f, isPlayerBatting ? CountryNames_IPL[GameManager.SharedInstance.playerTeamIndex] : CountryNames_IPL[GameManager.SharedInstance.opponentTeamIndex], 20, Color.white);
					break;
				case 11:
				case 12:
					gui.DrawTexture(0f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Left_India + (isPlayerBatting ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.DrawTexture(772f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Right_India + ((!isPlayerBatting) ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.Label(188f, 583f, 75f, 50f, isPlayerBatting ? CountryNames[GameManager.SharedInstance.playerTeamIndex] : CountryNames[GameManager.SharedInstance.opponentTeamIndex], 20, Color.white);
					break;
				case 13:
				case 14:
				case 15:
					gui.DrawTexture(0f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Left_India + (isPlayerBatting ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.DrawTexture(772f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Right_India + ((!isPlayerBatting) ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
					gui.Label(188f, 583f, 75f, 50f, isPlayerBatting ? CountryNames_Test[GameManager.SharedInstance.playerTeamIndex] : CountryNames_Test[GameManager.SharedInstance.opponentTeamIndex], 20, Color.white);
					break;
				}
			}
			else if (PlayerPrefs.GetString("DataPrefix") == "C")
			{
				// The "C" prefix ignores StoryCount and always uses the first flag set and
				// CountryNames.
				gui.DrawTexture(0f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Left_India + (isPlayerBatting ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
				gui.DrawTexture(772f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Right_India + ((!isPlayerBatting) ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
				gui.Label(188f, 583f, 75f, 50f, isPlayerBatting ? CountryNames[GameManager.SharedInstance.playerTeamIndex] : CountryNames[GameManager.SharedInstance.opponentTeamIndex], 20, Color.white);
			}
			if (PlayerPrefs.GetString("DataPrefix") == "S")
			{
				// StoryCount indexes both saved story arrays, so it must lie within their bounds.
				// The saved totals are added to this match's figures: stored 120 and 3 plus
				// current 15 and 1 shows "135-4".
				gui.Label(234f, 574f, 82f, 50f, string.Empty + (GameManager.SharedInstance.Story_MatchCurrentScore[GameManager.SharedInstance.StoryCount] + CurrentMatchRuns) + "-" + (GameManager.SharedInstance.Story_MatchCurrentScoreWicket[GameManager.SharedInstance.StoryCount] + WicketCount), 20, Color.white, TextAnchor.MiddleCenter);
			}
			else
			{
				// Every prefix other than "S" shows only the current match's runs and wickets.
				gui.Label(234f, 574f, 82f, 50f, string.Empty + CurrentMatchRuns + "-" + WicketCount, 20, Color.white, TextAnchor.MiddleCenter);
			}
			// Shows completed overs, a dot, then legal balls in the current over: 4 overs done and
			// 3 balls reads "OVERS  4.3". The digit after the dot is a ball count, not a decimal
			// fraction.
			gui.Label(174f, 599f, 165f, 50f, "OVERS  " + NoOfOversDone + "." + goodBallCnt, 18, Color.white, TextAnchor.MiddleCenter);
			if (isPlayerBatting)
			{
				// When the player bats, the batter names are fixed strings rather than the batsman
				// objects' names.
				gui.Label(342f, 582f, 500f, 50f, "B Kumar", 22, Color.white);
				// Both branches build the same text: the striker's and the runner's runs and balls
				// summed. For example, 12(10) and 5(4) show as 17(14) beside the first name.
				if (BatsmanScript.SharedInstance.BatsmanObject.Name == "B Kumar")
				{
					gui.Label(466f, 582f, 500f, 50f, (BatsmanScript.SharedInstance.BatsmanObject.BatsmanRuns + BatsmanScript.SharedInstance.RunnerObject.BatsmanRuns) + "(" + (BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed + BatsmanScript.SharedInstance.RunnerObject.BallsPlayed) + ")", 22, Color.white);
				}
				else
				{
					int totalRuns = BatsmanScript.SharedInstance.BatsmanObject.BatsmanRuns + BatsmanScript.SharedInstance.RunnerObject.BatsmanRuns;
					int totalBalls = BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed + BatsmanScript.SharedInstance.RunnerObject.BallsPlayed;
					gui.Label(466f, 582f, 500f, 50f, totalRuns + "(" + totalBalls + ")", 22, Color.white);
				}
				// StoryCount 3 and 11 choose a different fixed second name. The second batter's
				// figures are the constant "0(0)", because the pair's totals already appear beside
				// the first name.
				if (GameManager.SharedInstance.StoryCount == 3 || GameManager.SharedInstance.StoryCount == 11)
				{
					gui.Label(562f, 582f, 500f, 50f, "MS Dhonee", 22, Color.white);
				}
				else
				{
					gui.Label(562f, 582f, 500f, 50f, "A Rahune", 22, Color.white);
				}
				gui.Label(692f, 582f, 500f, 50f, "0(0)", 22, Color.white);
			}
			else
			{
				// When the computer side bats, both batsmen are shown under their own names with
				// separate runs and balls.
				gui.Label(342f, 582f, 500f, 50f, BatsmanScript.SharedInstance.BatsmanObject.Name, 22, Color.white);
				gui.Label(478f, 582f, 500f, 50f, BatsmanScript.SharedInstance.BatsmanObject.BatsmanRuns + "(" + BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed + ")", 22, Color.white);
				gui.Label(562f, 582f, 500f, 50f, BatsmanScript.SharedInstance.RunnerObject.Name, 22, Color.white);
				gui.Label(710f, 582f, 500f, 50f, BatsmanScript.SharedInstance.RunnerObject.BatsmanRuns + "(" + BatsmanScript.SharedInstance.RunnerObject.BallsPlayed + ")", 22, Color.white);
			}
			// The chase line shows only while the player bats and still trails. Once
			// CurrentMatchRuns reaches TargetRuns, nothing takes its place.
			if ((inningChange || isBattingOnly || isBowlingOnly) && isPlayerBatting)
			{
				if (CurrentMatchRuns < TargetRuns)
				{
					// This reads the ballsRemaining value stored before this point; it is
					// recomputed further down in the same call. With TargetRuns 150, runs 140 and
					// ballsRemaining 7, the text is "Required 10 from 7 balls". Values of 1 or
					// less take the singular "ball".
					gui.Label(352f, 608f, 500f, 50f, "Required " + (TargetRuns - CurrentMatchRuns) + " from " + ballsRemaining + ((ballsRemaining > 1) ? " balls" : " ball"), 20, Color.black);
				}
			}
			else if (PlayerPrefs.GetString("DataPrefix") != "S" && (inningChange || isBattingOnly || isBowlingOnly))
			{
				// In this pass the plain target line shows when the computer side bats under "C".
				// Under "S" no target line is shown at all.
				gui.Label(352f, 608f, 500f, 50f, "Target : " + TargetRuns, 20, Color.black);
			}
			// The delivery menu appears only while the player bowls and the state is SET_SPIN_DIR.
			// Tapping any of the eight buttons moves the state to START_BOWLING, so the menu is
			// gone on later calls.
			if (!isPlayerBatting && currentState == INGAME_STATES.SET_SPIN_DIR)
			{
				// With auto bowling, the delivery number (1 to 8, matching the buttons top to
				// bottom) drives cursor position, speed and spin direction. All three are set
				// before the state changes, so bowling starts with every value in place. Buttons
				// are spaced 60 units apart from y 125.
				if (GameManager.SharedInstance.isAutoBowling)
				{
					if (gui.Button(785f, 125f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_KnuckleBall_Normal, IMAGE_TYPE.Bk_Ingame_Spin_KnuckleBall_Normal, isSelected: false))
					{
						int deliveryType = 1;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 185f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_Cutter_Normal, IMAGE_TYPE.Bk_Ingame_Spin_Cutter_Normal, isSelected: false))
					{
						int deliveryType = 2;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 245f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_SlowBouncer_Normal, IMAGE_TYPE.Bk_Ingame_Spin_SlowBouncer_Normal, isSelected: false))
					{
						int deliveryType = 3;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 305f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_InSwing_Normal, IMAGE_TYPE.Bk_Ingame_Spin_InSwing_Normal, isSelected: false))
					{
						int deliveryType = 4;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 365f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_OutSwing_Normal, IMAGE_TYPE.Bk_Ingame_Spin_OutSwing_Normal, isSelected: false))
					{
						int deliveryType = 5;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 425f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_BlockHole_Yorker_Normal, IMAGE_TYPE.Bk_Ingame_Spin_BlockHole_Yorker_Normal, isSelected: false))
					{
						int deliveryType = 6;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 485f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_SlowOne_Normal, IMAGE_TYPE.Bk_Ingame_Spin_SlowOne_Normal, isSelected: false))
					{
						int deliveryType = 7;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 545f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_Bouncer_Normal, IMAGE_TYPE.Bk_Ingame_Spin_Bouncer_Normal, isSelected: false))
					{
						int deliveryType = 8;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
				}
				else
				{
					// Without auto bowling, the buttons sit 28 units higher, starting at y 97.
					// Only the spin direction is set from the delivery number; cursor position and
					// speed are left as they were.
					if (gui.Button(785f, 97f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_KnuckleBall_Normal, IMAGE_TYPE.Bk_Ingame_Spin_KnuckleBall_Normal, isSelected: false))
					{
						int deliveryType = 1;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 157f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_Cutter_Normal, IMAGE_TYPE.Bk_Ingame_Spin_Cutter_Normal, isSelected: false))
					{
						int deliveryType = 2;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 217f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_SlowBouncer_Normal, IMAGE_TYPE.Bk_Ingame_Spin_SlowBouncer_Normal, isSelected: false))
					{
						int deliveryType = 3;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 277f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_InSwing_Normal, IMAGE_TYPE.Bk_Ingame_Spin_InSwing_Normal, isSelected: false))
					{
						int deliveryType = 4;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 337f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_OutSwing_Normal, IMAGE_TYPE.Bk_Ingame_Spin_OutSwing_Normal, isSelected: false))
					{
						int deliveryType = 5;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 397f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_BlockHole_Yorker_Normal, IMAGE_TYPE.Bk_Ingame_Spin_BlockHole_Yorker_Normal, isSelected: false))
					{
						int deliveryType = 6;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 457f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_SlowOne_Normal, IMAGE_TYPE.Bk_Ingame_Spin_SlowOne_Normal, isSelected: false))
					{
						int deliveryType = 7;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 517f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_Bouncer_Normal, IMAGE_TYPE.Bk_Ingame_Spin_Bouncer_Normal, isSelected: false))
					{
						int deliveryType = 8;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
				}
			}
			// Outside fun mode, remaining balls are recomputed whenever a target applies: six per
			// unplayed over, less the balls already bowled in the current over. With 5 total
			// overs, 3 done and 2 balls bowled, that gives (5 - 3) * 6 - 2 = 10.
			if (!GameManager.SharedInstance.isFunMode && ((inningChange && isBattingBowling) || isBattingOnly || isBowlingOnly))
			{
				ballsRemaining = (TotalOversToPlay - NoOfOversDone) * 6 - goodBallCnt;
			}
			if (!isPlayerBatting && isEnableFieldingSelection)
			{
				// The label reads FieldingIndex before any tap in this call changes it, so a newly
				// chosen fielding name appears on the next call.
				gui.Label(40f, 530f, 120f, 100f, FieldingType[FieldingIndex], 26, Color.white);
				if (gui.Button(42f, 402f, 142f, 165f, string.Empty, GUIStyle.none))
				{
					FieldingIndex++;
					// The index wraps at half the length of FieldingPositions. With 8 entries it
					// runs 0 to 3, and a tap at 3 goes back to 0. spawnFielders runs only after
					// the index update, so fielders are placed for the new choice.
					if (FieldingIndex >= FieldingPositions.Length / 2)
					{
						FieldingIndex = 0;
					}
					spawnFielders();
				}
			}
			// The store powers button is drawn last in both passes, after every other HUD element.
			displayStorePowersBtn();
		}
		else
		{
			// The plain pass repeats the prompt, indicator, stroke toggle, side picker and slide
			// exactly as in the prefixed pass. Only the strip contents and the target rule differ.
			if (isShowTapToPlay && currentState == INGAME_STATES.SHOW_PITCH)
			{
				gui.DrawTexture(852f, 305f, 88f, 88f, IMAGE_TYPE.Bk_Btn_Ingame_TapWhenReady_Normal);
			}
			if (currentState != INGAME_STATES.UMPIRE_DECISION)
			{
				BallIndicatorScript.SharedInstance.DisplayIndicator();
			}
			// Same call-counted delay as above: waitforsometime is shared by both passes, so a
			// change of preference mid-match continues the existing count.
			if (isPlayerBatting && showLaftButton)
			{
				waitforsometime++;
				if (waitforsometime > 40)
				{
					showStrokeButton = true;
					if (!GameManager.SharedInstance.isJoyStickMode && isPlayerBatting && showLaftButton)
					{
						isLaftShot = gui.ToggleButton(835f, 450f, 108f, 108f, IMAGE_TYPE.Bk_Btn_Ingame_HUD_Laft_Normal, IMAGE_TYPE.Bk_Btn_Ingame_HUD_Laft_Active, isLaftShot);
					}
				}
			}
			else
			{
				playSoundOnce = false;
			}
			if (!isPlayerBatting && showSideSelectionBtn && GameManager.SharedInstance.moveOut == -1)
			{
				waittoChangeSide++;
				if (waittoChangeSide > 10)
				{
					gui.DrawTexture(805f, 132f, 133f, 76f, IMAGE_TYPE.Bk_Tex_Ingame_SideChange_Normal_Bg);
					gui.Label(820f, 195f, 100f, 65f, "Change Side", 24, Color.white, TextAnchor.MiddleCenter);
					if (gui.Button(782f, 200f, 50f, 50f, string.Empty, GUIStyle.none) || gui.Button(795f, 218f, 27f, 22f, IMAGE_TYPE.Bk_Tex_Ingame_left_arrow_indicator, IMAGE_TYPE.Bk_Tex_Ingame_left_arrow_indicator, isSelected: false))
					{
						BowlerSideChange = 0;
						isLeftSideBowler = true;
					}
					if (gui.Button(908f, 200f, 50f, 50f, string.Empty, GUIStyle.none) || gui.Button(920f, 218f, 27f, 22f, IMAGE_TYPE.Bk_Tex_Ingame_right_arrow_indicator, IMAGE_TYPE.Bk_Tex_Ingame_right_arrow_indicator, isSelected: false))
					{
						BowlerSideChange = 1;
						isLeftSideBowler = false;
					}
					switch (BowlerSideChange)
					{
					case 0:
						gui.DrawTexture(822f, 55f, 30f, 126f, IMAGE_TYPE.Bk_Tex_Ingame_SideChange_Left_Normal);
						break;
					case 1:
						gui.DrawTexture(890f, 55f, 30f, 126f, IMAGE_TYPE.Bk_Tex_Ingame_SideChange_Right_Normal);
						break;
					}
				}
			}
			// Both passes write runRateOffset with the same step and limits. Only one pass runs
			// per call, so the slide speed stays at 2 per call.
			if (moveDown)
			{
				if (runRateOffset <= runrateplatemovement)
				{
					runRateOffset += 2f;
				}
			}
			else if (runRateOffset >= -2f)
			{
				runRateOffset -= 2f;
			}
			gui.DrawTexture(0f, 584f, 960f, 56f, IMAGE_TYPE.Bk_Tex_IngameHUD_Strip);
			// Only the first flag set and CountryNames are used here; StoryCount is not consulted.
			gui.DrawTexture(0f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Left_India + (isPlayerBatting ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
			gui.DrawTexture(772f, 586f, 191f, 53f, IMAGE_TYPE.Bk_Tex_Flag_Ingame_HUD_Right_India + ((!isPlayerBatting) ? GameManager.SharedInstance.playerTeamIndex : GameManager.SharedInstance.opponentTeamIndex));
			gui.Label(188f, 583f, 75f, 50f, isPlayerBatting ? CountryNames[GameManager.SharedInstance.playerTeamIndex] : CountryNames[GameManager.SharedInstance.opponentTeamIndex], 20, Color.white);
			// The score covers this match only. The overs label here uses font size 20 at y 598,
			// instead of 18 at y 599.
			gui.Label(234f, 574f, 82f, 50f, string.Empty + CurrentMatchRuns + "-" + WicketCount, 20, Color.white, TextAnchor.MiddleCenter);
			gui.Label(174f, 598f, 165f, 50f, "OVERS  " + NoOfOversDone + "." + goodBallCnt, 20, Color.white, TextAnchor.MiddleCenter);
			// Names and figures always come from the live batsman objects, whichever side bats.
			// Unlike the player-batting layout of the prefixed pass, runs are not combined across
			// the pair.
			gui.Label(342f, 582f, 500f, 50f, BatsmanScript.SharedInstance.BatsmanObject.Name, 22, Color.white);
			gui.Label(466f, 582f, 500f, 50f, BatsmanScript.SharedInstance.BatsmanObject.BatsmanRuns + "(" + BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed + ")", 22, Color.white);
			gui.Label(562f, 582f, 500f, 50f, BatsmanScript.SharedInstance.RunnerObject.Name, 22, Color.white);
			gui.Label(692f, 582f, 500f, 50f, BatsmanScript.SharedInstance.RunnerObject.BatsmanRuns + "(" + BatsmanScript.SharedInstance.RunnerObject.BallsPlayed + ")", 22, Color.white);
			if ((inningChange || isBattingOnly || isBowlingOnly) && isPlayerBatting)
			{
				if (CurrentMatchRuns < TargetRuns)
				{
					gui.Label(352f, 608f, 500f, 50f, "Required " + (TargetRuns - CurrentMatchRuns) + " from " + ballsRemaining + ((ballsRemaining > 1) ? " balls" : " ball"), 20, Color.black);
				}
			}
			else if (inningChange || isBattingOnly || isBowlingOnly)
			{
				// Unlike the prefixed pass, the target line here shows during the computer side's
				// innings with no prefix check.
				gui.Label(352f, 608f, 500f, 50f, "Target : " + TargetRuns, 20, Color.black);
			}
			// The delivery menu below behaves as in the prefixed pass, with the same button
			// positions, delivery numbers and state change.
			if (!isPlayerBatting && currentState == INGAME_STATES.SET_SPIN_DIR)
			{
				if (GameManager.SharedInstance.isAutoBowling)
				{
					if (gui.Button(785f, 125f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_KnuckleBall_Normal, IMAGE_TYPE.Bk_Ingame_Spin_KnuckleBall_Normal, isSelected: false))
					{
						int deliveryType = 1;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 185f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_Cutter_Normal, IMAGE_TYPE.Bk_Ingame_Spin_Cutter_Normal, isSelected: false))
					{
						int deliveryType = 2;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 245f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_SlowBouncer_Normal, IMAGE_TYPE.Bk_Ingame_Spin_SlowBouncer_Normal, isSelected: false))
					{
						int deliveryType = 3;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 305f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_InSwing_Normal, IMAGE_TYPE.Bk_Ingame_Spin_InSwing_Normal, isSelected: false))
					{
						int deliveryType = 4;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 365f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_OutSwing_Normal, IMAGE_TYPE.Bk_Ingame_Spin_OutSwing_Normal, isSelected: false))
					{
						int deliveryType = 5;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 425f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_BlockHole_Yorker_Normal, IMAGE_TYPE.Bk_Ingame_Spin_BlockHole_Yorker_Normal, isSelected: false))
					{
						int deliveryType = 6;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 485f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_SlowOne_Normal, IMAGE_TYPE.Bk_Ingame_Spin_SlowOne_Normal, isSelected: false))
					{
						int deliveryType = 7;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 545f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_Bouncer_Normal, IMAGE_TYPE.Bk_Ingame_Spin_Bouncer_Normal, isSelected: false))
					{
						int deliveryType = 8;
						BallIndicatorScript.SharedInstance.autoSetCursorPos(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetBowlingSpeed(deliveryType);
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
				}
				else
				{
					if (gui.Button(785f, 97f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_KnuckleBall_Normal, IMAGE_TYPE.Bk_Ingame_Spin_KnuckleBall_Normal, isSelected: false))
					{
						int deliveryType = 1;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 157f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_Cutter_Normal, IMAGE_TYPE.Bk_Ingame_Spin_Cutter_Normal, isSelected: false))
					{
						int deliveryType = 2;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 217f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_SlowBouncer_Normal, IMAGE_TYPE.Bk_Ingame_Spin_SlowBouncer_Normal, isSelected: false))
					{
						int deliveryType = 3;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 277f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_InSwing_Normal, IMAGE_TYPE.Bk_Ingame_Spin_InSwing_Normal, isSelected: false))
					{
						int deliveryType = 4;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 337f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_OutSwing_Normal, IMAGE_TYPE.Bk_Ingame_Spin_OutSwing_Normal, isSelected: false))
					{
						int deliveryType = 5;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 397f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_BlockHole_Yorker_Normal, IMAGE_TYPE.Bk_Ingame_Spin_BlockHole_Yorker_Normal, isSelected: false))
					{
						int deliveryType = 6;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 457f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_SlowOne_Normal, IMAGE_TYPE.Bk_Ingame_Spin_SlowOne_Normal, isSelected: false))
					{
						int deliveryType = 7;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
					if (gui.Button(785f, 517f, 175f, 51f, IMAGE_TYPE.Bk_Ingame_Spin_Bouncer_Normal, IMAGE_TYPE.Bk_Ingame_Spin_Bouncer_Normal, isSelected: false))
					{
						int deliveryType = 8;
						BallIndicatorScript.SharedInstance.autoSetSpinDirection(deliveryType);
						setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
					}
				}
			}
			if (!GameManager.SharedInstance.isFunMode && ((inningChange && isBattingBowling) || isBattingOnly || isBowlingOnly))
			{
				// Same formula as the prefixed pass. It runs after the chase label, so that label
				// shows this value on the following call.
				ballsRemaining = (TotalOversToPlay - NoOfOversDone) * 6 - goodBallCnt;
			}
			if (!isPlayerBatting && isEnableFieldingSelection)
			{
				gui.Label(40f, 530f, 120f, 100f, FieldingType[FieldingIndex], 26, Color.white);
				if (gui.Button(42f, 402f, 142f, 165f, string.Empty, GUIStyle.none))
				{
					FieldingIndex++;
					// Same wrap rule: after this check FieldingIndex stays below half of
					// FieldingPositions.Length before spawnFielders uses it.
					if (FieldingIndex >= FieldingPositions.Length / 2)
					{
						FieldingIndex = 0;
					}
					spawnFielders();
				}
			}
			// As in the prefixed pass, the store powers button is drawn after everything else.
			displayStorePowersBtn();
		}
	}
}
