/*
 * Resets and reads match state kept in PlayerPrefs and routes the game into the chosen play mode.
 * Match keys are stored under a mode prefix, so resetnormalPrefs clears one mode's saved match
 * without touching another's. LoadSelectedPlayMode acts only when DataPrefix agrees with that
 * mode's stored selection flag, then clears shared in-game flags and sets the next game state.
 */
using UnityEngine;
using System;


public partial class GameManager : MonoBehaviour
{
	private void resetnormalPrefs(string prefix)
	{
		PlayerPrefs.SetInt(prefix + "isShowGameSaveDataPopup", 0);
		PlayerPrefs.SetInt(prefix + "FistSaveData", 0);
		PlayerPrefs.SetInt(prefix + "isPlayerBattingSET", 0);
		PlayerPrefs.SetInt(prefix + "TotalOversToPlay", 0);
		PlayerPrefs.SetInt(prefix + "TotalOversToPlaySET", 0);
		PlayerPrefs.SetInt(prefix + "CurrentMatchRuns", 0);
		PlayerPrefs.SetInt(prefix + "CurrentMatchRunsSET", 0);
		PlayerPrefs.SetInt(prefix + "TargetRuns", 0);
		PlayerPrefs.SetInt(prefix + "TargetRunsSET", 0);
		PlayerPrefs.SetInt(prefix + "WicketCount", 0);
		PlayerPrefs.SetInt(prefix + "WicketCountSET", 0);
		PlayerPrefs.SetInt(prefix + "TotalWicketCountSET", 0);
		PlayerPrefs.SetInt(prefix + "TotalGameExtras", 0);
		PlayerPrefs.SetInt(prefix + "NoOfOversDone", 0);
		PlayerPrefs.SetInt(prefix + "goodBallCnt", 0);
		PlayerPrefs.SetInt(prefix + "NoOfBallsThrown", 0);
		PlayerPrefs.SetInt(prefix + "inningChange", 0);
		PlayerPrefs.SetInt(prefix + "MatchEnd", 0);
		PlayerPrefs.SetInt(prefix + "OverExtras", 0);
		PlayerPrefs.SetFloat(prefix + "RunRate", 0f);
		PlayerPrefs.SetInt(prefix + "runsRequireToWin", 0);
		PlayerPrefs.SetInt(prefix + "ballsRemaining", 0);
		// The count is read from prefs on every pass and zeroed only after the loop, so with a
		// count of 3 the keys ending in 0, 1 and 2 are deleted first; zeroing it earlier would
		// leave those entries behind.
		for (int i = 0; i < PlayerPrefs.GetInt(prefix + "BallsTypeList.Count"); i++)
		{
			PlayerPrefs.DeleteKey(prefix + "BallsTypeList.ToString()" + i);
		}
		PlayerPrefs.SetInt(prefix + "BallsTypeList.Count", 0);

		PlayerPrefs.SetInt(prefix + "TotalGameExtrasSET", 0);
		PlayerPrefs.SetInt(prefix + "NoOfOversDoneSET", 0);
		PlayerPrefs.SetInt(prefix + "goodBallCntSET", 0);

		PlayerPrefs.SetInt(prefix + "NoOfBallsThrownSET", 0);
		PlayerPrefs.SetInt(prefix + "inningChange", 0);
		PlayerPrefs.SetInt(prefix + "OverExtrasSET", 0);
		PlayerPrefs.SetFloat(prefix + "RunRateSET", 0f);
		PlayerPrefs.SetInt(prefix + "runsRequireToWin", 0);

		PlayerPrefs.SetInt(prefix + "isBattingOnlySET", 0);
		PlayerPrefs.SetInt(prefix + "isBowlingOnlySET", 0);
		PlayerPrefs.SetInt(prefix + "isBattingBowlingSET", 0);
	}

	public void CalculateBatPowerMultiplier()
	{
		// Flags are checked in order Bat0, Bat1, Bat2 and the first whose stored string is exactly
		// "true" wins. If none match, BatPowerMultiplier and BatNo keep their previous values.
		if (PlayerPrefs.GetString("Bat0") == "true")
		{
			BatPowerMultiplier = 2;
			BatNo = 0;
		}
		else if (PlayerPrefs.GetString("Bat1") == "true")
		{
			BatPowerMultiplier = 4;
			BatNo = 1;
		}
		else if (PlayerPrefs.GetString("Bat2") == "true")
		{
			BatPowerMultiplier = 8;
			BatNo = 2;
		}
	}

	public void ResetBannerFlags()
	{
		isInsufficientBal = false;
		isInsufficientBal1 = false;
		isInsufficientBal2 = false;
	}

	public void LoadSelectedPlayMode()
	{
		if (DataPrefix.Equals("Q") && PlayerPrefs.GetInt("QuickMatchSelected") == 1)
		{
			DataPrefix = "Q";
			isInsufficientBal2 = false;
			IngameFlag = false;
			isFunMode = false;

			// A quick match needs at least 100 coins to reach team selection; with 99 the player
			// returns to the main menu.
			if (Total_Coins >= 100)
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);
			}
			else
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
			}
		}
		else if (DataPrefix.Equals("T") && PlayerPrefs.GetInt("TournamentSelected") == 1)
		{
			DataPrefix = "T";
			isInsufficientBal2 = false;
			IngameFlag = false;
			isFunMode = false;
			ResetBets();
			// Only a negative coin balance sends the player back to the main menu here.
			if (Total_Coins >= 0)
			{
				isPlayingTournament = true;
				// A tournament always forces the combined batting-and-bowling mode.
				PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
				PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
				PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);

				// A stored 0 means the tournament team has not been chosen yet, so team selection
				// is shown first.
				if (PlayerPrefs.GetInt("ShowTournamentTeamSelectScreen") == 0)
				{
					Tournament_PopUp_Flag = false;
					GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);
				}
				else
				{
					if(Store.SharedInstance.isUnLock(STORE.JUMP_TO_SEMIFINAL)) {
						setJumpToSemiFinal_From_Menu();
					}
					setTournamentParameters();
					Tournament_PopUp_Flag = true;
					// Rounds 0 to 2 open the group points table; round 3 or later goes straight to
					// the team match.
					if (GameManager.SharedInstance.playerTournamentRoundIndex < 3)
					{
						GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
					}
					else
					{
						GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
					}
				}
			}
			else
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
			}
		}
		else if (DataPrefix.Equals("H") && PlayerPrefs.GetInt("isFunModeSET") == 1)
        {
			// Fun mode only clears flags and sets no game state. If no branch matches, nothing
			// changes.
			DataPrefix = "H";
			isPlayingTournament = false;
			isInsufficientBal2 = false;
			IngameFlag = false;
		}
    }
}
