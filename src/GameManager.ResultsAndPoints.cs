/*
 * Draws the end-of-match screens for challenge and quick-play matches and updates the saved
 * progress that follows a result. The challenge popup reads the current challenge index and the
 * per-match objective flags. Its buttons pay coins into PlayerPrefs, advance the index, clear the
 * in-match counters on InGamecontroller.SharedInstance, set the next game state and reload the
 * MainMenu scene. The quick-play summary builds sorted batting and bowling lists once, then
 * redraws the top three of each on every call. Tournament helpers keep round and win counts in
 * both fields and PlayerPrefs, and the group-table update scores the played match, simulates two
 * other teams' results and saves the table.
 */
using UnityEngine;
using System.Collections.Generic;
public partial class GameManager : MonoBehaviour {
    /// <summary>
    /// Draws the challenge win or lose popup and handles its buttons. The batting and bowling
    /// halves mirror each other. Batting shows two objectives from the ChallengeMode_Batting_*
    /// arrays and bowling shows one from ChallengeMode_Bowling_ChallengeObjective, all indexed by
    /// the current challenge count, so that count must stay inside those arrays' bounds. Every
    /// button ends by loading MainMenu, so one press finishes the popup's work.
    /// </summary>
    private void GameDecision_ChallengeMode()
    {
        // The whole body is skipped unless the stored DataPrefix string is "C"; for any other
        // value nothing is drawn.
        if(PlayerPrefs.GetString("DataPrefix") == "C")
        {
            // The stored flag chooses batting or bowling challenges, with 1 meaning batting. The
            // key is the DataPrefix field joined to the name, so it reads the entry for the
            // current mode.
            if(PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 1)
            {
                // The choice of screen uses this GameManager's own isPlayerTeamWin. The coin award
                // inside the buttons checks InGamecontroller.SharedInstance.isPlayerTeamWin again,
                // so coins are paid only when that second flag is also true.
                if(isPlayerTeamWin)
                {
                    //...Background....//
                    gui.DrawTexture(35,120, 886, 356, IMAGE_TYPE.Bk_Tex_WinScreen_Popup);
                    gui.DrawTexture(35,120, 292, 356, IMAGE_TYPE.Bk_Tex_Story_Win_Screen_Bhuvi_Image);

                    //...Title "CONGRATS...."....//
                    gui.Label (322, 125, 598, 40, "CONGRATULATIONS, YOU JUST WON THE GAME", 24, Color.white, TextAnchor.MiddleCenter);
                    gui.DrawTexture (328, 166, 583, 1, IMAGE_TYPE.Bk_Tex_WinScreen_ThinLine);
                    gui.DrawTexture(785,225,124,165, IMAGE_TYPE.Bk_Tex_WinScreen_Trophy);

                    gui.Label (294, 195, 432, 36, "1. Objective Completed.", 24, Color.white, TextAnchor.MiddleCenter);
                    // Batting_Challenges_Count still names the challenge just played while this
                    // screen is drawn, because it is increased only when a button is pressed.
                    gui.Label (398, 228, 345, 70, "" + ChallengeMode_Batting_PrimaryObjective[Batting_Challenges_Count], 24, Color.white, TextAnchor.MiddleCenter);

                    gui.Label (294, 287, 432, 36, "2. Objective Completed.", 24, Color.white, TextAnchor.MiddleCenter);
                    gui.Label (365, 325, 395, 70, "" + ChallengeMode_Batting_SecondaryObjective[Batting_Challenges_Count], 24, Color.white, TextAnchor.MiddleCenter);

                    // Claim without the ad bonus. The block runs on the frame the button reports a
                    // press, and the scene load at its end means it runs once.
                    if(gui.Button(375, 415, 165, 51, IMAGE_TYPE.Bk_Btn_WinScreen_Claim_Normal, IMAGE_TYPE.Bk_Btn_WinScreen_Claim_Normal, false, null, ""))
                    {
                        GetTotalRuns();
                        // Clearing btnClickCount and RevivePopUp_Count here, and the shared
                        // instance's RevivePopUp_Count further down, means no click or revive
                        // count carries into the next match.
                        btnClickCount = 0;
                        RevivePopUp_Count = 0;
                        Debug.Log("Batting Challenge Count >>> " + Batting_Challenges_Count);
                        
                        // Updating Batting_Challenges_Count
                        if (InGamecontroller.SharedInstance != null)
                        {
                            if (InGamecontroller.SharedInstance.isPlayerTeamWin)
                            {
                                // The reward is read before the increment, so it pays for the
                                // challenge just completed. Example: with Batting_Challenges_Count
                                // at 2, TotalCoinsEarned gains BattingChallenge_RewardToGive[2],
                                // the count becomes 3 and the key Batting_Challenges_Count_3 is
                                // set to 1, marking the next challenge as reached.
                                PlayerPrefs.SetInt ("TotalCoinsEarned", PlayerPrefs.GetInt ("TotalCoinsEarned") + BattingChallenge_RewardToGive[Batting_Challenges_Count]);
                                Batting_Challenges_Count++;
                                PlayerPrefs.SetInt ("Batting_Challenges_Count_" + Batting_Challenges_Count, 1);
                                Debug.Log("Batting_Challenges_Count in next >>> " + Batting_Challenges_Count);
                            }
                        }
                        
                        if(InGamecontroller.SharedInstance != null)
                        {
                            // The objective flags and the BattingChallenges_* counters live on
                            // InGamecontroller and would otherwise carry into the next challenge.
                            // They are cleared whether or not coins were paid.
                            InGamecontroller.SharedInstance.Challenge_Main_Objective = false;
                            InGamecontroller.SharedInstance.Challenge_Batting_Objective_1 = false;
                            InGamecontroller.SharedInstance.Challenge_Batting_Objective_2 = false;

                            InGamecontroller.SharedInstance.BattingChallenges_FourCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_SixCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_HattrikFourCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_HattrikSixCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_PartnerShipRuns = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_IndividualBatsmanRun = 0;
                        }
                        SharedInstance.RevivePopUp_Count = 0;
                        
                        //.....Set Secenario to New Game....//
                        GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BATTING);
                        
                        // The state is set before the load so it is already in place when the
                        // MainMenu scene starts.
                        Application.LoadLevel("MainMenu");
                    }
                    // Same steps as the Claim path, except that the coin award adds a flat 100 to
                    // the challenge reward. Example: a reward of 250 pays 350.
                    if(gui.Button(585, 415, 165, 51, IMAGE_TYPE.Bk_Btn_WinScreen_ClaimAds_Normal, IMAGE_TYPE.Bk_Btn_WinScreen_ClaimAds_Normal, false, null, ""))
                    {
                        GetTotalRuns();
                        btnClickCount = 0;
                        RevivePopUp_Count = 0;
                        
                        Debug.Log("Batting_Challenges_Count >>> " + Batting_Challenges_Count);
                        
                        // Updating Batting_Challenges_Count
                        if (InGamecontroller.SharedInstance != null)
                        {
                            if (InGamecontroller.SharedInstance.isPlayerTeamWin)
                            {
                                PlayerPrefs.SetInt ("TotalCoinsEarned", PlayerPrefs.GetInt ("TotalCoinsEarned") + (BattingChallenge_RewardToGive[Batting_Challenges_Count] + 100));
                                Batting_Challenges_Count++;
                                PlayerPrefs.SetInt ("Batting_Challenges_Count_" + Batting_Challenges_Count, 1);
                                Debug.Log("Batting_Challenges_Count in next >>> " + Batting_Challenges_Count);
                            }
                        }
                        
                        if(InGamecontroller.SharedInstance != null)
                        {
                            InGamecontroller.SharedInstance.Challenge_Main_Objective = false;
                            InGamecontroller.SharedInstance.Challenge_Batting_Objective_1 = false;
                            InGamecontroller.SharedInstance.Challenge_Batting_Objective_2 = false;
                            
                            InGamecontroller.SharedInstance.BattingChallenges_FourCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_SixCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_HattrikFourCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_HattrikSixCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_PartnerShipRuns = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_IndividualBatsmanRun = 0;
                        }
                        SharedInstance.RevivePopUp_Count = 0;
                        
                        //.....Set Secenario to New Game....//
                        GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BATTING);
                        
                        Application.LoadLevel("MainMenu");
                    }
                }
                else
                {
                    // Lose screen for a batting challenge. It shows both objectives for the same
                    // index, since the count was not advanced.
                    gui.DrawTexture(35,120, 886, 356, IMAGE_TYPE.Bk_Tex_LoseScreen_Popup);
                    gui.DrawTexture(35,120, 292, 356, IMAGE_TYPE.Bk_Tex_Story_Lose_Screen_Bhuvi_Image);
                    
                    gui.Label (322, 125, 598, 40, "YOU LOST", 24, Color.white, TextAnchor.MiddleCenter);
                    gui.DrawTexture (328, 166, 583, 1, IMAGE_TYPE.Bk_Tex_LoseScreen_ThinLine);
                    gui.DrawTexture(753,202,158,221, IMAGE_TYPE.Bk_Tex_LoseScreen_Stumping);
                    
                    gui.Label (350, 195, 432, 36, "1. Primary Objective.", 24, Color.white, TextAnchor.MiddleCenter);
                    // This label is wider and placed further left than the matching one on the win
                    // screen, but it reads the same array entry.
                    gui.Label (322, 228, 495, 36, "" + ChallengeMode_Batting_PrimaryObjective[Batting_Challenges_Count], 24, Color.white, TextAnchor.MiddleCenter);
                    
                    gui.Label (350, 272, 462, 36, "2. Secondary Objective.", 24, Color.white, TextAnchor.MiddleCenter);
                    gui.Label (365, 310, 395, 70, "" + ChallengeMode_Batting_SecondaryObjective[Batting_Challenges_Count], 24, Color.white, TextAnchor.MiddleCenter);
                    
                    //.....Red transperent part for 1) an for 2) ....//
                    if(InGamecontroller.SharedInstance.Challenge_Batting_Objective_1 == true)
                    {
                        gui.DrawTexture(355, 195, 415, 75, IMAGE_TYPE.Bk_Tex_Transparency);
                    }
                    if(InGamecontroller.SharedInstance.Challenge_Batting_Objective_2 == true)
                    {
                        gui.DrawTexture(355, 268, 415, 125, IMAGE_TYPE.Bk_Tex_Transparency);
                    }
                    
                    // Retry and Quit take the same steps: no coins and no change to
                    // Batting_Challenges_Count, only the reset of challenge state. So the next run
                    // uses the same challenge index. Both set BK_CHALLENGES_BATTING and load
                    // MainMenu.
                    if(gui.Button(375, 400, 165, 51, IMAGE_TYPE.Bk_Btn_LoseScreen_Retry_Normal, IMAGE_TYPE.Bk_Btn_LoseScreen_Retry_Normal, false, null, ""))
                    {
                        GetTotalRuns();			// Lose and retry .. no need to update any thing..
                        btnClickCount = 0;
                        RevivePopUp_Count = 0;
                        
                        if(InGamecontroller.SharedInstance != null)
                        {
                            InGamecontroller.SharedInstance.Challenge_Main_Objective = false;
                            InGamecontroller.SharedInstance.Challenge_Batting_Objective_1 = false;
                            InGamecontroller.SharedInstance.Challenge_Batting_Objective_2 = false;
                            
                            InGamecontroller.SharedInstance.BattingChallenges_FourCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_SixCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_HattrikFourCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_HattrikSixCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_PartnerShipRuns = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_IndividualBatsmanRun = 0;
                        }
                        SharedInstance.RevivePopUp_Count = 0;
                        
                        //.....Set Secenario to New Game....//
                        GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BATTING);
                        
                        Application.LoadLevel("MainMenu");
                    }
                    if(gui.Button(585, 400, 165, 51, IMAGE_TYPE.Bk_Btn_LoseScreen_Quit_Normal, IMAGE_TYPE.Bk_Btn_LoseScreen_Quit_Normal, false, null, ""))
                    {
                        GetTotalRuns();			// Lose and Quit .. no need to update any thing..
                        btnClickCount = 0;
                        RevivePopUp_Count = 0;
                        
                        if(InGamecontroller.SharedInstance != null)
                        {
                            InGamecontroller.SharedInstance.Challenge_Main_Objective = false;
                            InGamecontroller.SharedInstance.Challenge_Batting_Objective_1 = false;
                            InGamecontroller.SharedInstance.Challenge_Batting_Objective_2 = false;
                            
                            InGamecontroller.SharedInstance.BattingChallenges_FourCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_SixCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_HattrikFourCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_HattrikSixCount = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_PartnerShipRuns = 0;
                            InGamecontroller.SharedInstance.BattingChallenges_IndividualBatsmanRun = 0;
                        }
                        SharedInstance.RevivePopUp_Count = 0;
                        
                        //.....Set Secenario to New Game....//
                        GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BATTING);
                        
                        Application.LoadLevel("MainMenu");
                    }
                }
            }
            else
            {
                // Bowling branch. It has a single objective, and its reset clears only the bowling
                // flags and the wicket and hit counters.
                if(isPlayerTeamWin)
                {
                    //...Background....//
                    gui.DrawTexture(35,120, 886, 356, IMAGE_TYPE.Bk_Tex_WinScreen_Popup);
                    gui.DrawTexture(35,120, 292, 356, IMAGE_TYPE.Bk_Tex_Story_Win_Screen_Bhuvi_Image);

                    //...Title "CONGRATS...."....//
                    gui.Label (322, 125, 598, 40, "CONGRATULATIONS, YOU JUST WON THE GAME", 24, Color.white, TextAnchor.MiddleCenter);
                    gui.DrawTexture (328, 166, 583, 1, IMAGE_TYPE.Bk_Tex_WinScreen_ThinLine);
                    gui.DrawTexture(785,225,124,165, IMAGE_TYPE.Bk_Tex_WinScreen_Trophy);

                    gui.Label (294, 195, 432, 36, "1. Objective Completed.", 24, Color.white, TextAnchor.MiddleCenter);
                    // Indexed by Bowling_Challenges_Count, which is kept apart from the batting
                    // count, so progress in one kind of challenge does not move the other.
                    gui.Label (398, 228, 345, 70, "" + ChallengeMode_Bowling_ChallengeObjective[Bowling_Challenges_Count], 24, Color.white, TextAnchor.MiddleCenter);

                    if(gui.Button(375, 415, 165, 51, IMAGE_TYPE.Bk_Btn_WinScreen_Claim_Normal, IMAGE_TYPE.Bk_Btn_WinScreen_Claim_Normal, false, null, ""))
                    {
                        GetTotalRuns();
                        btnClickCount = 0;
                        RevivePopUp_Count = 0;
                        
                        Debug.Log("Bowling Challenge Count >>> " + Bowling_Challenges_Count);
                        // Updating Bowling_Challenges_Count
                        if (InGamecontroller.SharedInstance != null)
                        {
                            if (InGamecontroller.SharedInstance.isPlayerTeamWin)
                            {
                                // Same order as on the batting side: pay
                                // BowlingChallenge_RewardToGive for the current index, then
                                // advance. With a count of 0, the key Bowling_Challenges_Count_1
                                // is set to 1.
                                PlayerPrefs.SetInt ("TotalCoinsEarned", PlayerPrefs.GetInt ("TotalCoinsEarned") + BowlingChallenge_RewardToGive[Bowling_Challenges_Count]);
                                Bowling_Challenges_Count++;
                                PlayerPrefs.SetInt ("Bowling_Challenges_Count_" + Bowling_Challenges_Count, 1);
                                Debug.Log("Bowling_Challenges_Count in next >>> " + Bowling_Challenges_Count);
                            }
                        }
                        
                        if(InGamecontroller.SharedInstance != null)
                        {
                            // Clearing these keeps a wicket or hit tally from one bowling
                            // challenge from counting toward the next.
                            InGamecontroller.SharedInstance.Challenge_Bowling_Main_Objective = false;
                            InGamecontroller.SharedInstance.Challenge_Bowling_Objective_1 = false;
                            InGamecontroller.SharedInstance.BowlingChallenge_WicketCount = 0;
                            InGamecontroller.SharedInstance.BowlingChallenge_HitCount = 0;
                        }
                        SharedInstance.RevivePopUp_Count = 0;
                        
                        //.....Set Secenario to New Game....//
                        GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BOWLING);
                        
                        Application.LoadLevel("MainMenu");
                    }
                    // The bowling claim with the ad bonus. It adds 100 on top of the reward, in
                    // the same way as the batting claim.
                    if(gui.Button(585, 415, 165, 51, IMAGE_TYPE.Bk_Btn_WinScreen_ClaimAds_Normal, IMAGE_TYPE.Bk_Btn_WinScreen_ClaimAds_Normal, false, null, ""))
                    {
                        GetTotalRuns();
                        btnClickCount = 0;
                        RevivePopUp_Count = 0;
                        
                        Debug.Log("Bowling_Challenges_Count >>> " + Bowling_Challenges_Count);
                        // Updating Bowling_Challenges_Count
                        if (InGamecontroller.SharedInstance != null)
                        {
                            if (InGamecontroller.SharedInstance.isPlayerTeamWin)
                            {
                                // Example: a reward of 150 at index 1 pays 250, and the count
                                // moves to 2.
                                PlayerPrefs.SetInt ("TotalCoinsEarned", PlayerPrefs.GetInt ("TotalCoinsEarned") + (BowlingChallenge_RewardToGive[Bowling_Challenges_Count] + 100));
                                Bowling_Challenges_Count++;
                                PlayerPrefs.SetInt ("Bowling_Challenges_Count_" + Bowling_Challenges_Count, 1);
                                Debug.Log("Bowling_Challenges_Count in next >>> " + Bowling_Challenges_Count);
                            }
                        }
                        
                        if(InGamecontroller.SharedInstance != null)
                        {
                            InGamecontroller.SharedInstance.Challenge_Bowling_Main_Objective = false;
                            InGamecontroller.SharedInstance.Challenge_Bowling_Objective_1 = false;
                            InGamecontroller.SharedInstance.BowlingChallenge_WicketCount = 0;
                            InGamecontroller.SharedInstance.BowlingChallenge_HitCount = 0;
                        }
                        SharedInstance.RevivePopUp_Count = 0;
                        
                        //.....Set Secenario to New Game....//
                        GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BOWLING);
                        
                        Application.LoadLevel("MainMenu");
                    }
                }
                else
                {
                    // Bowling lose screen. It uses the same layout as the batting one but has a
                    // single objective row.
                    gui.DrawTexture(35,120, 886, 356, IMAGE_TYPE.Bk_Tex_LoseScreen_Popup);
                    gui.DrawTexture(35,120, 292, 356, IMAGE_TYPE.Bk_Tex_Story_Lose_Screen_Bhuvi_Image);
                    
                    gui.Label (322, 125, 598, 40, "YOU LOST", 24, Color.white, TextAnchor.MiddleCenter);
                    gui.DrawTexture (328, 166, 583, 1, IMAGE_TYPE.Bk_Tex_LoseScreen_ThinLine);
                    gui.DrawTexture(753,202,158,221, IMAGE_TYPE.Bk_Tex_LoseScreen_Stumping);
                    
                    gui.Label (350, 195, 432, 36, "1. Primary Objective.", 24, Color.white, TextAnchor.MiddleCenter);
                    gui.Label (398, 228, 345, 70, "" + ChallengeMode_Bowling_ChallengeObjective[Bowling_Challenges_Count], 24, Color.white, TextAnchor.MiddleCenter);
                    
                    //.....Red transperent part for 1) ....//
                    if(InGamecontroller.SharedInstance.Challenge_Bowling_Objective_1 == true)
                    {
                        gui.DrawTexture(355, 195, 415, 75, IMAGE_TYPE.Bk_Tex_Transparency);
                    }

                    // Like the batting Retry and Quit, neither bowling button pays coins or
                    // changes Bowling_Challenges_Count. Both return to BK_CHALLENGES_BOWLING.
                    if(gui.Button(375, 400, 165, 51, IMAGE_TYPE.Bk_Btn_LoseScreen_Retry_Normal, IMAGE_TYPE.Bk_Btn_LoseScreen_Retry_Normal, false, null, ""))
                    {
                        GetTotalRuns();			// Lose and retry .. no need to update any thing..
                        btnClickCount = 0;
                        RevivePopUp_Count = 0;
                        
                        Debug.Log("Bowling Challenge Count >>> " + Bowling_Challenges_Count);
                        
                        if(InGamecontroller.SharedInstance != null)
                        {
                            InGamecontroller.SharedInstance.Challenge_Bowling_Main_Objective = false;
                            InGamecontroller.SharedInstance.Challenge_Bowling_Objective_1 = false;
                            InGamecontroller.SharedInstance.BowlingChallenge_WicketCount = 0;
                            InGamecontroller.SharedInstance.BowlingChallenge_HitCount = 0;
                        }
                        SharedInstance.RevivePopUp_Count = 0;
                        
                        //.....Set Secenario to New Game....//
                        GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BOWLING);
                        
                        Application.LoadLevel("MainMenu");
                    }
                    if(gui.Button(585, 400, 165, 51, IMAGE_TYPE.Bk_Btn_LoseScreen_Quit_Normal, IMAGE_TYPE.Bk_Btn_LoseScreen_Quit_Normal, false, null, ""))
                    {
                        GetTotalRuns();			// Lose and Quit .. no need to update any thing..
                        btnClickCount = 0;
                        RevivePopUp_Count = 0;
                        
                        Debug.Log("Bowling Challenge Count >>> " + Bowling_Challenges_Count);
                        
                        if(InGamecontroller.SharedInstance != null)
                        {
                            InGamecontroller.SharedInstance.Challenge_Bowling_Main_Objective = false;
                            InGamecontroller.SharedInstance.Challenge_Bowling_Objective_1 = false;
                            InGamecontroller.SharedInstance.BowlingChallenge_WicketCount = 0;
                            InGamecontroller.SharedInstance.BowlingChallenge_HitCount = 0;
                        }
                        SharedInstance.RevivePopUp_Count = 0;
                        
                        //.....Set Secenario to New Game....//
                        GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BOWLING);
                        
                        Application.LoadLevel("MainMenu");
                    }
                }
            }
        }
    }												// END OF Challenge Mode FUNCTION

   	/// <summary>
   	/// Draws the quick-play match summary: the batting team's banner and score, the top three
   	/// batters and bowlers, and a result line. The sorted lists are built only when both are null,
   	/// so later calls reuse the first build and do not pick up later changes to the teams.
   	/// </summary>
   	private void GameDecision_QPMode() 
    {
	
		// generating bat and ball scoreboard
		// bat...  sort according to maximum run
		// bowl...  sort according to maximum wicket + maximum run(if equal wickets)
		if(playerSortedBattingTeamList == null && playerSortedBowlingTeamList == null)
		{
			
			// A stored flag of 0 means the opponent batted, so the opponent fills the batting list
			// and the player team fills the bowling list; a flag of 1 swaps them. Every member of
			// the batting side is added, even players who did not bat.
			playerSortedBattingTeamList = new List<Player_Details> ();
			playerSortedBowlingTeamList = new List<Player_Details> ();
			
			// insert all items in list
            foreach (Player_Details batsman in (PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0) ? OpponentTeam : PlayerTeam) 
            {
				playerSortedBattingTeamList.Add (batsman);
			}
			foreach (Player_Details bowler in (PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 1) ? OpponentTeam : PlayerTeam) 
            {
				// Players whose type is NONE are left out, so they never take one of the three
				// bowling rows.
				if (bowler.BowlerBowlingType != BOWLER_TYPE.NONE) 
                {
					playerSortedBowlingTeamList.Add (bowler);
				}
			}
			
			// sort List using compare methods
			playerSortedBattingTeamList.Sort (Player_Details.CompareByRuns);
			playerSortedBowlingTeamList.Sort (Player_Details.CompareByWickets);
		}
        //...Background....//
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_TossResult_panel_bg);	  // Backgound			
        gui.DrawTexture(0, 80, 755, 65,	IMAGE_TYPE.Bk_Tex_TossResult_top_tab_heading);
        gui.Label(228, 70, 500, 50, "MATCH SUMMARY", 22, Color.white, TextAnchor.MiddleCenter);
        gui.DrawTexture(0, 0, 321, 640, IMAGE_TYPE.Bk_Tex_TossResult_panel_edge_Left);							
        gui.DrawTexture(668, 0, 294, 629, IMAGE_TYPE.Bk_Tex_TossResult_panel_edge_Right);

        // The banner texture is found by adding the batting team's index to the INDIA entry of
        // IMAGE_TYPE. This depends on the per-team banners following that entry in team-index
        // order, so an index of 3 selects the fourth banner.
        gui.DrawTexture(220, 191, 536, 36, IMAGE_TYPE.Bk_Tex_GameDecision_team_tab_w_score_INDIA + (PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0 ? opponentTeamIndex : playerTeamIndex));
        gui.Label(240, 183, 250, 50, "" + TEAMS[PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0 ? opponentTeamIndex : playerTeamIndex], 22, Color.white, TextAnchor.MiddleLeft);
        // The score comes from InGamecontroller's run and wicket counts, shown for example as
        // 142-6. The result line below uses this class's own CurrentMatchRuns and WicketCount.
        gui.Label(670, 183, 250, 50, "" + InGamecontroller.SharedInstance.CurrentMatchRuns + "-" + InGamecontroller.SharedInstance.WicketCount, 22, Color.white, TextAnchor.MiddleLeft);

        // At most three rows are drawn, each 30 units below the one before (229, 259, 289). A list
        // with fewer entries draws fewer rows.
        for (int i = 0; i < 3 && i < playerSortedBattingTeamList.Count; i++) {
            gui.DrawTexture(220, 229 + 30 * i, 266, 29, IMAGE_TYPE.Bk_Tex_GameDecision_player_tab_w_score_INDIA + (PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0 ? opponentTeamIndex : playerTeamIndex));
            gui.Label(240, 227 + 30 * i, 200, 35, "" + playerSortedBattingTeamList[i].Name, 18, Color.white);
            gui.Label(425, 227 + 30 * i, 150, 35, "" + playerSortedBattingTeamList[i].BatsmanRuns, 18, Color.white);
            gui.Label(463, 229 + 30 * i, 150, 35, "" + playerSortedBattingTeamList[i].BallsPlayed, 16, Color.white);
		}
        
        for (int i = 0; i < 3 && i < playerSortedBowlingTeamList.Count; i++) {
            // Bowler rows use the other team's index, the reverse of the batting choice above, so
            // each side's rows carry its own team style.
            gui.DrawTexture(490, 229 + 30 * i, 266, 29, IMAGE_TYPE.Bk_Tex_GameDecision_player_tab_w_score_INDIA + (PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0 ? playerTeamIndex : opponentTeamIndex));
            gui.Label(518, 227 + 30 * i, 200, 35, "" + playerSortedBowlingTeamList[i].Name, 18, Color.white);
            gui.Label(695, 227 + 30 * i, 150, 35, "" + playerSortedBowlingTeamList[i].Wickets, 18, Color.white);
            gui.Label(725, 229 + 30 * i, 150, 35, "" + playerSortedBowlingTeamList[i].BowlerRuns, 16, Color.white);
		}
        
        // The summary strip is drawn before the result text so that the text appears on top of it.
        gui.DrawTexture(234, 443, 483, 28, IMAGE_TYPE.Bk_Tex_TossResult_bottom_tab_summary);
        
        // The draw check comes first, so a draw shows "Match Tied" even if isPlayerTeamWin is set.
        // The isPlayerBatting used here is the field, not the stored flag read above.
        if (!isMatchDraw) {
            if (isPlayerTeamWin) {
                if (isPlayerBatting) {
                    // A win while batting is stated in wickets left, 10 - WicketCount, so 4
                    // wickets down gives "Won By 6 Wickets".
                    gui.Label(262, 427, 500, 50, TEAMS[playerTeamIndex] + " Won By " + (10 - WicketCount) + " Wickets", 18, Color.white, TextAnchor.MiddleLeft);
				} 
                else {
                    // A win while bowling is stated in runs, TargetRuns - CurrentMatchRuns - 1.
                    // Example: 151 and 140 give 10 runs.
                    gui.Label(262, 427, 500, 50, TEAMS[playerTeamIndex] + " Won By " + (TargetRuns - CurrentMatchRuns - 1) + " Runs", 18, Color.white, TextAnchor.MiddleLeft);
				}
			}
            else {
                if (!isPlayerBatting) {
                    // The lose branch uses the same two formulas with the batting test reversed,
                    // so a loss while bowling is shown in wickets.
                    gui.Label(262, 427, 500, 50, TEAMS[playerTeamIndex] + " Lose By " + (10 - WicketCount) + " Wickets", 18, Color.white, TextAnchor.MiddleLeft);
				} 
                else {
                    gui.Label(262, 427, 500, 50, TEAMS[playerTeamIndex] + " Lose BY " + (TargetRuns - CurrentMatchRuns - 1) + " Runs", 18, Color.white, TextAnchor.MiddleLeft);
				}
			}
		}
        else {
            gui.Label(262, 427, 500, 50, "Match Tied", 18, Color.white, TextAnchor.MiddleLeft);
		}
	}

	/// <summary>
	/// Reads the stored value, not the field, so the saved round is the base. With no saved key
	/// GetInt returns 0, and the first call stores 1.
	/// </summary>
	private void updateTournamentRoundIndex()
	{
		playerTournamentRoundIndex = PlayerPrefs.GetInt("playerTournamentRoundIndex");
		playerTournamentRoundIndex++;					//...Round goes on
		PlayerPrefs.SetInt("playerTournamentRoundIndex", playerTournamentRoundIndex);
	}

	/// <summary>
	/// Same read, increase and write pattern as the round index. Afterward the field and the pref
	/// hold the same value.
	/// </summary>
	private void updateTournamentWinCount()
	{
		playerTournamentWinCount = PlayerPrefs.GetInt("playerTournamentWinCount");
		playerTournamentWinCount++;					
		PlayerPrefs.SetInt("playerTournamentWinCount", playerTournamentWinCount);
	}

	/// <summary>
	/// Sets the tournament counters to semi-final values, sets ShowTournamentTeamSelectScreen to 1
	/// and asks Store to lock JUMP_TO_SEMIFINAL. The round index here is 2. The menu version below
	/// stores 3 and does not touch the team-select flag or the Store.
	/// </summary>
	private void setJumpToSemiFinal_from_MatchEnd()		// called only after match end.. not in between.. so tht this state saves to PlayerPrefs
	{
		PlayerPrefs.SetInt ("ShowTournamentTeamSelectScreen", 1);
		
		playerTournamentWinCount = 3;					
		PlayerPrefs.SetInt ("playerTournamentWinCount", playerTournamentWinCount);
		playerTournamentRoundIndex = 2;
		PlayerPrefs.SetInt ("playerTournamentRoundIndex", playerTournamentRoundIndex);
		
		Store.SharedInstance.Lock (STORE.JUMP_TO_SEMIFINAL); 		// Call Store
	}

	/// <summary>
	/// Writes a win count of 3 and a round index of 3 to the fields and PlayerPrefs, and nothing
	/// else.
	/// </summary>
	public void setJumpToSemiFinal_From_Menu()
	{ 
		playerTournamentWinCount = 3;					
		PlayerPrefs.SetInt("playerTournamentWinCount", playerTournamentWinCount);
		playerTournamentRoundIndex = 3;
		PlayerPrefs.SetInt("playerTournamentRoundIndex", playerTournamentRoundIndex);
	}
	
	/// <summary>
	/// Full-screen notice that the player did not qualify for the next round, drawn over the common
	/// background and settings panel.
	/// </summary>
	private void Tournament_Lose_PopUp()
	{
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);	
		gui.DrawTexture(132, 223, 692, 350, IMAGE_TYPE.FHC_TEX_SETTINGS_BG);
		
		gui.Label(305,275,520,250,"You Are Not Qualified For Next Round",26,Color.white);
		// The button uses the camera selection textures as its normal and pressed images. Its text
		// comes from the "OK" label drawn after it, which places the label on top.
		if(gui.Button(410, 353, 162, 79, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CAMERA_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CAMERA_SELECTED, false, null, ""))
		{
			// TournamentLoseFlag is cleared and the tournament reset before the state change and
			// scene load.
			TournamentLoseFlag = false;
			resetTournament();
			
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
			Application.LoadLevel("MainMenu");
		}
		gui.Label(470,375,520,250,"OK",26,Color.white);
	}
	
	/// <summary>
	/// Updates the group table after a match. As used here, column 0 counts wins, 1 losses, 2 draws
	/// and 3 points, with 2 points for a win and 1 for a draw. The win test comes first, so the
	/// draw flag is ignored when isPlayerTeamWin is true. The last branch runs only when neither
	/// flag is set.
	/// </summary>
	private void setGroupTablePoints()
	{
		if (isPlayerTeamWin) 
		{
			// player team (winning team)
			GroupTable[playerTeamGroupIndex, 0]++;
			GroupTable[playerTeamGroupIndex, 3] += 2;
			
			// opponent
			GroupTable[opponentTeamGroupindex, 1]++;
			
		} else if (isMatchDraw) {					// MATCH DRAW CONDITION
			// A draw gives both teams one draw and one point each.
			GroupTable[playerTeamGroupIndex, 2]++;
			GroupTable[opponentTeamGroupindex, 2]++;
			GroupTable[playerTeamGroupIndex, 3]++;
			GroupTable[opponentTeamGroupindex, 3]++;
		} else if (!isPlayerTeamWin) {				// PLAYER TEAM LOSE CONDITION 
			// player team
			GroupTable[playerTeamGroupIndex, 1]++;
			
			// opponent (winning team)
			GroupTable[opponentTeamGroupindex, 0]++;
			GroupTable[opponentTeamGroupindex, 3] += 2;
		}
		
		// Simulates the other two teams' matches. Random.Range(0,100) returns 0 to 99, so a win is
		// considered 60 times in 100. Even then the team wins only if its points plus 2 stay at or
		// below the player's, so a simulated win never puts it above the player. Example: player 4
		// and other 2 gives 4 <= 4, a win and 4 points; other at 4 gives 6 > 4, a loss. Each
		// simulated match adds either a win or a loss, never a draw.
		if(Random.Range(0,100) < 60)
		{
			if(GroupTable[otherGroupTeam_1,3] + 2 <= GroupTable[playerTeamGroupIndex,3])
			{
				GroupTable[otherGroupTeam_1,0]++;
				GroupTable[otherGroupTeam_1,3]+= 2;
			}
			else
			{
				GroupTable[otherGroupTeam_1,1]++;
			}
		}
		else
		{
			GroupTable[otherGroupTeam_1,1]++;
		}

		// Same rule for the second team. It compares against the player's points, which the first
		// simulation did not change, and not against otherGroupTeam_1.
		if(Random.Range(0,100) < 60)
		{
			if(GroupTable[otherGroupTeam_2,3] + 2 <= GroupTable[playerTeamGroupIndex,3])
			{
				GroupTable[otherGroupTeam_2,0]++;
				GroupTable[otherGroupTeam_2,3]+= 2;
			}
			else
			{
				GroupTable[otherGroupTeam_2,1]++;
			}
		}
		else
		{
			GroupTable[otherGroupTeam_2,1]++;
		}
		
		// Saved once, after every update above, so the save holds the played match and both
		// simulated results together.
		saveGroupTable();
	}	
}	// END OF CLASS
