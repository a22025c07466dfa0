/*
 * Draws the end-of-innings scorecard, the pause quit dialog and the end-of-match result screens,
 * and handles their buttons. Each drawing method issues every texture, label and button anew on
 * each call, so its state must keep calling it until a button moves the game on. InningsEnd builds
 * sorted batting and bowling lists once, keeps them in shared fields while the scorecard is shown,
 * and nulls them on Next so the next innings rebuilds them. GameDecision picks a result screen
 * from the stored DataPrefix string. The story screens pay coins, advance StoryCount, reset the
 * per-match story counters on InGamecontroller and reload the MainMenu scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Shows the top three batsmen of the side that batted and the top three bowlers of the side
	/// that fielded, then the chase target. The two sorted lists are shared fields, so they survive
	/// across calls until Next is pressed.
	/// </summary>
	private void InningsEnd()
	{
		gui.isBackKeyPressed = false;
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_Common_Bg);
		// Null in both lists means the scorecard has not been built yet, so the sort runs only on
		// the first call of each innings rather than on every pass.
		if (playerSortedBattingTeamList == null && playerSortedBowlingTeamList == null)
		{
			playerSortedBattingTeamList = new List<Player_Details>();
			playerSortedBowlingTeamList = new List<Player_Details>();
			List<Player_Details> team;
			// An isPlayerBatting value of 0 means the opponent batted, so the opponent's players
			// fill the batting list; any other value takes the player's team.
			team = ((PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0) ? OpponentTeam : PlayerTeam);
			foreach (Player_Details batsman in team)
			{
				playerSortedBattingTeamList.Add(batsman);
			}
			// This test is the reverse of the one above, so the bowling list always comes from the
			// other side. Players whose bowling type is NONE are left out below.
			team = ((PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 1) ? OpponentTeam : PlayerTeam);
			foreach (Player_Details bowler in team)
			{
				if (bowler.BowlerBowlingType != BOWLER_TYPE.NONE)
				{
					playerSortedBowlingTeamList.Add(bowler);
				}
			}
			// Only the first three entries after sorting are drawn, so these comparers decide who
			// appears on the card.
			playerSortedBattingTeamList.Sort(Player_Details.CompareByRuns);
			playerSortedBowlingTeamList.Sort(Player_Details.CompareByWickets);
		}
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_TossResult_panel_bg);
		gui.DrawTexture(0f, 80f, 755f, 65f, IMAGE_TYPE.Bk_Tex_TossResult_top_tab_heading);
		gui.Label(228f, 70f, 500f, 50f, "END OF INNINGS", 22, Color.white, TextAnchor.MiddleCenter);
		gui.DrawTexture(0f, 0f, 321f, 640f, IMAGE_TYPE.Bk_Tex_TossResult_panel_edge_Left);
		gui.DrawTexture(668f, 0f, 294f, 629f, IMAGE_TYPE.Bk_Tex_TossResult_panel_edge_Right);
		// Adding the team index to the base IMAGE_TYPE picks that team's colour variant; for
		// example, index 2 selects the entry two past the base value.
		gui.DrawTexture(220f, 191f, 536f, 36f, IMAGE_TYPE.Bk_Tex_TossResult_team_colour_bg + ((PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0) ? opponentTeamIndex : playerTeamIndex));
		gui.Label(240f, 183f, 250f, 50f, string.Empty + TEAMS[PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0 ? opponentTeamIndex : playerTeamIndex], 22, Color.white, TextAnchor.MiddleLeft);
		gui.Label(670f, 183f, 250f, 50f, string.Empty + InGamecontroller.SharedInstance.CurrentMatchRuns + "-" + InGamecontroller.SharedInstance.WicketCount, 22, Color.white, TextAnchor.MiddleLeft);
		// Draws at most three rows, or fewer if the list is shorter. Row y is 229 + 30*i, giving
		// rows at 229, 259 and 289.
		for (int i = 0; i < 3 && i < playerSortedBattingTeamList.Count; i++)
		{
			gui.DrawTexture(220f, 229 + 30 * i, 266f, 29f, IMAGE_TYPE.Bk_Tex_TossResult_team_name_Bg + ((PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0) ? opponentTeamIndex : playerTeamIndex));
			gui.Label(240f, 227 + 30 * i, 200f, 35f, string.Empty + playerSortedBattingTeamList[i].Name, 18, Color.white);
			gui.Label(425f, 227 + 30 * i, 150f, 35f, string.Empty + playerSortedBattingTeamList[i].BatsmanRuns, 18, Color.white);
			gui.Label(463f, 229 + 30 * i, 150f, 35f, string.Empty + playerSortedBattingTeamList[i].BallsPlayed, 16, Color.white);
		}
		for (int j = 0; j < 3 && j < playerSortedBowlingTeamList.Count; j++)
		{
			// Bowling rows take the opposite team index from the batting rows, so each column
			// shows its own side's colour.
			gui.DrawTexture(490f, 229 + 30 * j, 266f, 29f, IMAGE_TYPE.Bk_Tex_TossResult_team_name_Bg + ((PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0) ? playerTeamIndex : opponentTeamIndex));
			gui.Label(518f, 227 + 30 * j, 200f, 35f, string.Empty + playerSortedBowlingTeamList[j].Name, 18, Color.white);
			gui.Label(695f, 227 + 30 * j, 150f, 35f, string.Empty + playerSortedBowlingTeamList[j].Wickets, 18, Color.white);
			gui.Label(725f, 229 + 30 * j, 150f, 35f, string.Empty + playerSortedBowlingTeamList[j].BowlerRuns, 16, Color.white);
		}
		gui.DrawTexture(234f, 443f, 483f, 28f, IMAGE_TYPE.Bk_Tex_TossResult_bottom_tab_summary);
		// Names the side that fielded this innings. Its target is one more than the runs scored,
		// so a total of 150 prints "Need 151 Runs to Win".
		gui.Label(254f, 441f, 400f, 35f, string.Empty + TEAMS[PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0 ? playerTeamIndex : opponentTeamIndex] + " Need " + (InGamecontroller.SharedInstance.CurrentMatchRuns + 1) + " Runs to Win", 20, Color.white);
		// An unstyled button and the Next image share the same rectangle, and a click on either
		// one advances. Because of the short-circuit, the image button is skipped on a pass where
		// the first button reports a click.
		if (gui.Button(750f, 586f, 212f, 52f, string.Empty, GUIStyle.none) || gui.Button(750f, 586f, 212f, 52f, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal))
		{
			gui.isBackKeyPressed = false;
			// Clearing and nulling the lists makes the null test above true again, so the next
			// innings builds fresh lists.
			playerSortedBattingTeamList.Clear();
			playerSortedBowlingTeamList.Clear();
			playerSortedBattingTeamList = null;
			playerSortedBowlingTeamList = null;
			InGamecontroller.SharedInstance.SetInningEndVariables();
		}
	}

	/// <summary>
	/// Confirmation dialog for leaving the match. In tournament play it warns that progress will be
	/// lost.
	/// </summary>
	private void Pause_Main_Menu()
	{
		// In Unity, a lower GUI.depth draws on top, so this dialog covers other GUI drawn with a
		// higher depth.
		GUI.depth = -10;
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture(207f, 153f, 524f, 319f, IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
		if (isPlayingTournament)
		{
			gui.Label(305f, 45f, 368f, 370f, "Your game progression will be lost. Do you want to quit the game?", 30, Color.white, TextAnchor.MiddleCenter);
		}
		else
		{
			gui.Label(305f, 45f, 368f, 370f, "Do you want to return to main menu?", 30, Color.white, TextAnchor.MiddleCenter);
		}
		if (gui.Button(294f, 320f, 316f, 48f, IMAGE_TYPE.Bk_Btn_Common_Yes_Active, IMAGE_TYPE.Bk_Btn_Common_Yes_Normal))
		{
			setTimeScale(1f);
			// Any exception from the prefs writes or SaveData is swallowed, so the exit steps
			// below still run.
			try
			{
				if (isPlayingTournament)
				{
					PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 1);
				}
				PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 1);
				SaveData();
			}
			catch (Exception)
			{
			}
			// Sets the shared stop flag and halts every coroutine on this component before the
			// scene change. The team indices then go back to 0 and 1.
			stopAllCoroutine = true;
			StopAllCoroutines();
			playerTeamIndex = 0;
			opponentTeamIndex = 1;
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
			Application.LoadLevel("MainMenu");
			MySound.SharedInstance.ResumeSound();
		}
		// No and the back key both return to the state saved before the pause. The back key flag
		// is cleared so the same press is not acted on again next pass.
		if (gui.Button(295f, 392f, 316f, 48f, IMAGE_TYPE.Bk_Btn_Common_No_Active, IMAGE_TYPE.Bk_Btn_Common_No_Normal) || gui.isBackKeyPressed)
		{
			gui.isBackKeyPressed = false;
			GameStates.SetCurrent_State_TO(GameStates.previousState);
		}
	}

	/// <summary>
	/// Maps the number of characters in coinValue's decimal text to a step size. For example, 7
	/// gives 1, 250 has three digits and gives 30, and 123456 has six and gives 6000. A minus sign
	/// counts as a character, so -5 gives 5.
	/// </summary>
	private int getCoinCounter(int coinValue)
	{
		int result = 1;
		switch (coinValue.ToString().Length)
		{
		case 1:
			result = 1;
			break;
		case 2:
			result = 5;
			break;
		case 3:
			result = 30;
			break;
		case 4:
			result = 100;
			break;
		case 5:
			result = 500;
			break;
		default:
			result = coinValue.ToString().Length * 1000;
			break;
		}
		return result;
	}

	/// <summary>
	/// Sets isYouWin after five seconds of scaled game time.
	/// </summary>
	private IEnumerator WaitForYouWin(float waittime)
	{
		yield return new WaitForSeconds(5f);
		isYouWin = true;
	}

	/// <summary>
	/// Clears the result flags, the batting/bowling mode flags and the run, target and wicket
	/// counters held on GameManager.
	/// </summary>
	private void resetInGameVariables()
	{
		isMatchDraw = false;
		isPlayerTeamWin = false;
		isPlayerBatting = false;
		isBattingOnly = false;
		isBowlingOnly = false;
		isBattingBowling = false;
		CurrentMatchRuns = 0;
		TargetRuns = 0;
		WicketCount = 0;
	}

	/// <summary>
	/// Sets showWinScreen after the zero wait and a further three seconds of scaled time.
	/// </summary>
	private IEnumerator WaitForSomeTimeWin()
	{
		yield return new WaitForSeconds(0f);
		yield return new WaitForSeconds(3f);
		showWinScreen = true;
	}

	/// <summary>
	/// Silences the commentary and crowd sound, then chooses the screen by DataPrefix: "S" for
	/// story, "C" for challenge, anything else for the remaining mode. Only that last branch draws
	/// its Next button here.
	/// </summary>
	private void GameDecision()
	{
		gui.isBackKeyPressed = false;
		InGamecontroller.SharedInstance.StopAllCommentary();
		MySound.StopSound(SOUND_CLIP.INGAME_CROWD_MUSIC, InGamecontroller.SharedInstance.transform);
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_Common_Bg);
		if (PlayerPrefs.GetString("DataPrefix") == "S")
		{
			GameDecision_StoryMode();
		}
		else if (PlayerPrefs.GetString("DataPrefix") == "C")
		{
			GameDecision_ChallengeMode();
		}
		else
		{
			GameDecision_QPMode();
			gui.DrawTexture(0f, 588f, 960f, 52f, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
			if (gui.Button(750f, 586f, 212f, 52f, string.Empty, GUIStyle.none) || gui.Button(750f, 586f, 212f, 52f, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal))
			{
				GetTotalRuns();
				if (isPlayerTeamWin)
				{
					Debug.Log("UNITY : PLAYER WIN");
				}
				else
				{
					Debug.Log("UNITY : PLAYER LOSE");
				}
				// Both branches do the same thing: under prefix "Q" they drop the scorecard lists,
				// then go to the main menu. If no mode flag is set, Next only totals runs and
				// logs.
				if (isBattingBowling)
				{
					if (PlayerPrefs.GetString("DataPrefix") == "Q")
					{
						playerSortedBattingTeamList.Clear();
						playerSortedBowlingTeamList.Clear();
						playerSortedBattingTeamList = null;
						playerSortedBowlingTeamList = null;
					}
					GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
					Application.LoadLevel("MainMenu");
				}
				else if (isBattingOnly || isBowlingOnly)
				{
					if (PlayerPrefs.GetString("DataPrefix") == "Q")
					{
						playerSortedBattingTeamList.Clear();
						playerSortedBowlingTeamList.Clear();
						playerSortedBattingTeamList = null;
						playerSortedBowlingTeamList = null;
					}
					GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
					Application.LoadLevel("MainMenu");
				}
			}
		}
		// The tournament loss popup is drawn over whichever result screen was chosen above.
		if (TournamentLoseFlag)
		{
			Tournament_Lose_PopUp();
		}
	}

	/// <summary>
	/// Win branch: two claim buttons, then an early return so the lose panel is never drawn on the
	/// same pass. Lose branch: the objectives, with an overlay on any that were met, plus retry and
	/// quit buttons. Both branches index the objective texts by the current StoryCount.
	/// </summary>
	private void GameDecision_StoryMode()
	{
		if (isPlayerTeamWin)
		{
			gui.DrawTexture(35f, 120f, 886f, 356f, IMAGE_TYPE.Bk_Tex_WinScreen_Popup);
			gui.DrawTexture(35f, 120f, 292f, 356f, IMAGE_TYPE.Bk_Tex_Story_Win_Screen_Bhuvi_Image);
			gui.Label(322f, 125f, 598f, 40f, "CONGRATULATIONS, YOU JUST WON THE GAME", 24, Color.white, TextAnchor.MiddleCenter);
			gui.DrawTexture(328f, 166f, 583f, 1f, IMAGE_TYPE.Bk_Tex_WinScreen_ThinLine);
			gui.DrawTexture(785f, 225f, 124f, 165f, IMAGE_TYPE.Bk_Tex_WinScreen_Trophy);
			gui.Label(294f, 195f, 432f, 36f, "1. Objective Completed.", 24, Color.white, TextAnchor.MiddleCenter);
			gui.Label(398f, 228f, 345f, 70f, string.Empty + PrimaryObj[StoryCount], 24, Color.white, TextAnchor.MiddleCenter);
			gui.Label(294f, 287f, 432f, 36f, "2. Objective Completed.", 24, Color.white, TextAnchor.MiddleCenter);
			gui.Label(365f, 325f, 395f, 70f, string.Empty + SecondaryObj[StoryCount], 24, Color.white, TextAnchor.MiddleCenter);
			if (gui.Button(375f, 415f, 165f, 51f, IMAGE_TYPE.Bk_Btn_WinScreen_Claim_Normal, IMAGE_TYPE.Bk_Btn_WinScreen_Claim_Normal))
			{
				GetTotalRuns();
				btnClickCount = 0;
				RevivePopUp_Count = 0;
				Debug.Log("StoryCount >>> " + StoryCount);
				// Coins are paid only when the controller exists and its own isPlayerTeamWin is
				// set. The reward is read before StoryCount++, so it belongs to the level just
				// played; finishing level 3 pays reward[3] and sets StoryCount_4 to 1.
				if ((bool)InGamecontroller.SharedInstance && InGamecontroller.SharedInstance.isPlayerTeamWin)
				{
					PlayerPrefs.SetInt("TotalCoinsEarned", PlayerPrefs.GetInt("TotalCoinsEarned") + StoryMode_RewardToGive[StoryCount]);
					StoryCount++;
					PlayerPrefs.SetInt("StoryCount_" + StoryCount, 1);
					Debug.Log("StoryCount in next >>> " + StoryCount);
				}
				// Zeroes the controller's objective flags and its four, six and wicket counters,
				// so the next story match starts counting from zero.
				if ((bool)InGamecontroller.SharedInstance)
				{
					InGamecontroller.SharedInstance.Story_Objective_1 = false;
					InGamecontroller.SharedInstance.Story_Objective_2 = false;
					InGamecontroller.SharedInstance.Story_FourCount = 0;
					InGamecontroller.SharedInstance.Story_SixCount = 0;
					InGamecontroller.SharedInstance.Story_WicketCount = 0;
				}
				SharedInstance.RevivePopUp_Count = 0;
				GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY_SELECTION);
				Application.LoadLevel("MainMenu");
			}
			// Same flow as Claim, but 100 coins are added to the reward; a reward of 500 pays 600.
			if (gui.Button(585f, 415f, 165f, 51f, IMAGE_TYPE.Bk_Btn_WinScreen_ClaimAds_Normal, IMAGE_TYPE.Bk_Btn_WinScreen_ClaimAds_Normal))
			{
				GetTotalRuns();
				btnClickCount = 0;
				RevivePopUp_Count = 0;
				Debug.Log("StoryCount >>> " + StoryCount);
				if ((bool)InGamecontroller.SharedInstance && InGamecontroller.SharedInstance.isPlayerTeamWin)
				{
					PlayerPrefs.SetInt("TotalCoinsEarned", PlayerPrefs.GetInt("TotalCoinsEarned") + (StoryMode_RewardToGive[StoryCount] + 100));
					StoryCount++;
					PlayerPrefs.SetInt("StoryCount_" + StoryCount, 1);
					Debug.Log("StoryCount in next >>> " + StoryCount);
				}
				if ((bool)InGamecontroller.SharedInstance)
				{
					InGamecontroller.SharedInstance.Story_Objective_1 = false;
					InGamecontroller.SharedInstance.Story_Objective_2 = false;
					InGamecontroller.SharedInstance.Story_FourCount = 0;
					InGamecontroller.SharedInstance.Story_SixCount = 0;
					InGamecontroller.SharedInstance.Story_WicketCount = 0;
				}
				SharedInstance.RevivePopUp_Count = 0;
				GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY_SELECTION);
				Application.LoadLevel("MainMenu");
			}
			return;
		}
		gui.DrawTexture(35f, 120f, 886f, 356f, IMAGE_TYPE.Bk_Tex_LoseScreen_Popup);
		gui.DrawTexture(35f, 120f, 292f, 356f, IMAGE_TYPE.Bk_Tex_Story_Lose_Screen_Bhuvi_Image);
		gui.Label(322f, 125f, 598f, 40f, "YOU LOST", 24, Color.white, TextAnchor.MiddleCenter);
		gui.DrawTexture(328f, 166f, 583f, 1f, IMAGE_TYPE.Bk_Tex_LoseScreen_ThinLine);
		gui.DrawTexture(753f, 202f, 158f, 221f, IMAGE_TYPE.Bk_Tex_LoseScreen_Stumping);
		gui.Label(350f, 195f, 282f, 36f, "1. Primary Objective.", 24, Color.white, TextAnchor.MiddleCenter);
		gui.Label(322f, 228f, 495f, 36f, string.Empty + PrimaryObj[StoryCount], 24, Color.white, TextAnchor.MiddleCenter);
		// The transparency overlay covers the first objective's text when the controller marks it
		// as met.
		if (InGamecontroller.SharedInstance.Story_Objective_1)
		{
			gui.DrawTexture(355f, 195f, 415f, 75f, IMAGE_TYPE.Bk_Tex_Transparency);
		}
		gui.Label(350f, 272f, 312f, 36f, "2. Secondary Objective.", 24, Color.white, TextAnchor.MiddleCenter);
		gui.Label(365f, 310f, 395f, 70f, string.Empty + SecondaryObj[StoryCount], 24, Color.white, TextAnchor.MiddleCenter);
		if (InGamecontroller.SharedInstance.Story_Objective_2)
		{
			gui.DrawTexture(355f, 268f, 415f, 125f, IMAGE_TYPE.Bk_Tex_Transparency);
		}
		if (gui.Button(375f, 400f, 165f, 51f, IMAGE_TYPE.Bk_Btn_LoseScreen_Retry_Normal, IMAGE_TYPE.Bk_Btn_LoseScreen_Retry_Normal))
		{
			GetTotalRuns();
			btnClickCount = 0;
			RevivePopUp_Count = 0;
			Debug.Log("StoryCount >>> " + StoryCount);
			// The lose buttons advance only under the controller's win flag, and they store the
			// plain "StoryCount" key rather than a per-level "StoryCount_n" key.
			if ((bool)InGamecontroller.SharedInstance && InGamecontroller.SharedInstance.isPlayerTeamWin)
			{
				StoryCount++;
				PlayerPrefs.SetInt("StoryCount", StoryCount);
				Debug.Log("StoryCount in next >>> " + StoryCount);
			}
			if ((bool)InGamecontroller.SharedInstance)
			{
				InGamecontroller.SharedInstance.Story_Objective_1 = false;
				InGamecontroller.SharedInstance.Story_Objective_2 = false;
				InGamecontroller.SharedInstance.Story_FourCount = 0;
				InGamecontroller.SharedInstance.Story_SixCount = 0;
				InGamecontroller.SharedInstance.Story_WicketCount = 0;
			}
			SharedInstance.RevivePopUp_Count = 0;
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY_SELECTION);
			Application.LoadLevel("MainMenu");
		}
		if (gui.Button(585f, 400f, 165f, 51f, IMAGE_TYPE.Bk_Btn_LoseScreen_Quit_Normal, IMAGE_TYPE.Bk_Btn_LoseScreen_Quit_Normal))
		{
			GetTotalRuns();
			btnClickCount = 0;
			RevivePopUp_Count = 0;
			Debug.Log("StoryCount >>> " + StoryCount);
			if ((bool)InGamecontroller.SharedInstance && InGamecontroller.SharedInstance.isPlayerTeamWin)
			{
				StoryCount++;
				PlayerPrefs.SetInt("StoryCount", StoryCount);
				Debug.Log("StoryCount in next >>> " + StoryCount);
			}
			if ((bool)InGamecontroller.SharedInstance)
			{
				InGamecontroller.SharedInstance.Story_Objective_1 = false;
				InGamecontroller.SharedInstance.Story_Objective_2 = false;
				InGamecontroller.SharedInstance.Story_FourCount = 0;
				InGamecontroller.SharedInstance.Story_SixCount = 0;
				InGamecontroller.SharedInstance.Story_WicketCount = 0;
			}
			SharedInstance.RevivePopUp_Count = 0;
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY_SELECTION);
			Application.LoadLevel("MainMenu");
		}
	}
}
