/*
 * Draws the in-match pause menu, the batting and bowling scoreboard, the coin store with its
 * purchase popups, and a network-error popup, all through the shared gui helper. Each method both
 * draws its screen and handles that screen's clicks in the same call, so a button press changes
 * state right away by calling GameStates.SetCurrent_State_TO or by setting a flag field. The pause
 * menu leads to the scoreboard by setting the SCORE_BOARD state, and the scoreboard's back button
 * returns to BK_PAUSE_MENU. The store and its popups share the store_popup* flags, isNetworkCheck
 * and isTouchedorNot. Coin balances live in the PlayerPrefs key "TotalCoinsEarned", which the
 * restart path reads and reduces.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;


public partial class GameManager : MonoBehaviour
{

    #region CLASS_PUBLIC_MEMBERS

    /// <summary>
    /// Every call sets the time scale to zero and pauses sound, so the game stays frozen for as
    /// long as this menu keeps being drawn. Only the Resume button puts the time scale back to 1.
    /// </summary>
    private void Bk_PauseMenu()
    {
       
            setTimeScale(0.0f);
            MySound.SharedInstance.PauseSound();
        
        gui.DrawTexture(225, 145, 524, 319, IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);

        gui.Label(380, 160, 500, 50, "GAME PAUSED", 30, Color.white);
        


        gui.DrawTexture(262, 210, 448,1, IMAGE_TYPE.Bk_Tex_Story_Title_Line);

        if(gui.Button(325,238,316,47,IMAGE_TYPE.Bk_Tex_Ingame_Pause_Resume_Normal,IMAGE_TYPE.Bk_Tex_Ingame_Pause_Resume_Normal,false,null,string.Empty)){
        
            // Stopping TapControl's coroutines and clearing checkTap drops any tap input left over
            // from before the pause, so it does not count once play resumes.
            TapControl.SharedInstance.StopAllCoroutines();
            TapControl.SharedInstance.checkTap = false;
            setTimeScale(1.0f);
            if(PlayerPrefs.GetInt("soundON") == 1)
            {
                MySound.SharedInstance.ResumeSound();
            }
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
            MySound.playSound(SOUND_CLIP.INGAME_CROWD_MUSIC, InGamecontroller.SharedInstance.transform, true);
            MySound.setVolume(0.2f);
            // Resets the leaderboard scroll to the top, so it does not open part-way down next
            // time.
            scrollPosition_leaderboard = new Vector2(0,0);
        }

        // The second button slot (y 310) depends on the "DataPrefix" pref. "S" and "C" get
        // Restart, "Q" gets Scoreboard, and any other value leaves the slot empty.
        if(PlayerPrefs.GetString("DataPrefix") != null && (PlayerPrefs.GetString("DataPrefix") == "S" || PlayerPrefs.GetString("DataPrefix") == "C"))
        {

            if (gui.Button(325, 310, 316, 47,IMAGE_TYPE.Bk_Tex_Ingame_Pause_Restart_Normal,IMAGE_TYPE.Bk_Tex_Ingame_Pause_Restart_Normal, false, null, string.Empty))
            {
                if(InGamecontroller.SharedInstance != null)
                {
                    // This INGAME state is the default. The story branch always replaces it, with
                    // BK_STORY or the insufficient-coins popup, and the challenge branch replaces
                    // it only when the player has too few coins.
                    GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);

                    if(PlayerPrefs.GetString("DataPrefix") == "S")
                    {
                         // Restarting a story charges StoryMode_PlayCoins_Fee[StoryCount], and an
                         // exact balance is enough because the test is >=. For example, 500 coins
                         // and a fee of 200 leave 300 saved before MainMenu loads. With 150 coins
                         // nothing is charged and the insufficient-coins popup opens.
                         if(PlayerPrefs.GetInt("TotalCoinsEarned") >= StoryMode_PlayCoins_Fee[StoryCount] ){
                             
                             PlayerPrefs.SetInt("TotalCoinsEarned",PlayerPrefs.GetInt("TotalCoinsEarned") - StoryMode_PlayCoins_Fee[StoryCount]);
                         
                             GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY);
                             LoadLevel("MainMenu");
                             GameManager.SharedInstance.isLoading = false;
                         }
                         else
                         {
                             GameStates.SetCurrent_State_TO(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP);
                         }
                    }
                    else if(PlayerPrefs.GetString("DataPrefix") == "C")
                    {

                        // The key is built from the DataPrefix field, not from the pref read
                        // above, so the batting-only flag is looked up under that field's prefix.
                        if (PlayerPrefs.GetInt(DataPrefix + "isBattingOnly")  == 1)
                        {

                            // Batting and bowling challenges use separate fee tables, indexed by
                            // Batting_Challenges_Count and Bowling_Challenges_Count. The deduction
                            // and the checks work the same way as in the story branch.
                            if(PlayerPrefs.GetInt("TotalCoinsEarned") >= BattingChallenge_DeductCoins[Batting_Challenges_Count] ){
                                
                                PlayerPrefs.SetInt("TotalCoinsEarned",PlayerPrefs.GetInt("TotalCoinsEarned") - BattingChallenge_DeductCoins[Batting_Challenges_Count]);
                            
                                // Writes the field's prefix back into the "DataPrefix" pref before
                                // ChallengeMode loads, so the reloaded scene reads the same mode.
                                PlayerPrefs.SetString("DataPrefix", DataPrefix);                         
                                LoadLevel("ChallengeMode");
                                // The click counter, the revive counter and the in-game player
                                // details are reset only after a successful charge, so the
                                // restarted match starts from zero.
                                btnClickCount = 0;
                                RevivePopUp_Count = 0;
                                ResetInGamePlayerDetails();
                            }
                            else
                            {
                                GameStates.SetCurrent_State_TO(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP);
                            }
                        }
                        else
                        {

                            if(PlayerPrefs.GetInt("TotalCoinsEarned") >= BowlingChallenge_DeductCoins[Bowling_Challenges_Count] ){
                                
                                PlayerPrefs.SetInt("TotalCoinsEarned",PlayerPrefs.GetInt("TotalCoinsEarned") - BowlingChallenge_DeductCoins[Bowling_Challenges_Count]);

                                PlayerPrefs.SetString("DataPrefix", DataPrefix);                          
                                LoadLevel("ChallengeMode");
                                btnClickCount = 0;
                                RevivePopUp_Count = 0;
                                ResetInGamePlayerDetails();
                            }
                            else
                            {
                                GameStates.SetCurrent_State_TO(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP);
                            }
                        }
                      
                    }

                    // Runs on every Restart press while InGamecontroller exists, whether or not
                    // the coins were enough.
                    RevivePopUp_Count = 0;

                }
            }
        }
        else if (PlayerPrefs.GetString("DataPrefix") != null && PlayerPrefs.GetString("DataPrefix") == "Q")
        {

            if (gui.Button(325, 310, 316, 47,IMAGE_TYPE.Bk_Tex_Ingame_Pause_Scoreboard_Normal,IMAGE_TYPE.Bk_Tex_Ingame_Pause_Scoreboard_Normal, false, null, string.Empty))
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.SCORE_BOARD);
            }
        }

        // The hardware back key counts the same as Quit. Clearing isBackKeyPressed consumes the
        // press, so the same back press cannot also trigger another screen. The time scale is left
        // at zero here.
        if(gui.Button(325,380,316,47,IMAGE_TYPE.Bk_Tex_Ingame_Pause_Quit_Normal,IMAGE_TYPE.Bk_Tex_Ingame_Pause_Quit_Normal,false,null,string.Empty) || gui.isBackKeyPressed)
        {
            TapControl.SharedInstance.StopAllCoroutines();
            TapControl.SharedInstance.checkTap = false;
            gui.isBackKeyPressed = false;
            GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_TO_MAIN_MENU);
        }


    }

    /// <summary>
    /// Draws one of two views, picked by the battingScoreBoard field, plus a totals strip and
    /// navigation. Team data is copied once into TempBattingTeam and TempBowlingTeam, so every
    /// frame shows the same copy until the back button clears it.
    /// </summary>
    void ScoreBoard()
    {
        // A null array means "not copied yet". Array.CopyTo needs the source team to have at most
        // 11 entries, or it throws. The loops below read all 11 slots.
        if(TempBattingTeam == null)
        {
              TempBattingTeam = new Player_Details[11];
             if(InGamecontroller.SharedInstance.isPlayerBatting)
             {
                   PlayerTeam.CopyTo(TempBattingTeam); 
             }
             else
             {
                
                  OpponentTeam.CopyTo(TempBattingTeam);
             }
        }
        if(TempBowlingTeam == null)
        {
              TempBowlingTeam = new Player_Details[11];
             if(!InGamecontroller.SharedInstance.isPlayerBatting)
             {
                   PlayerTeam.CopyTo(TempBowlingTeam); 
             }
             else
             {
                
                  OpponentTeam.CopyTo(TempBowlingTeam);
             }
        }

        // battingTeamIndex and bowlingTeamIndex are the two sides' team indices. Each is used as an
        // offset into consecutive IMAGE_TYPE values for that team's artwork.
        int battingTeamIndex = InGamecontroller.SharedInstance.isPlayerBatting? playerTeamIndex :opponentTeamIndex;
        int bowlingTeamIndex =  InGamecontroller.SharedInstance.isPlayerBatting ?opponentTeamIndex:playerTeamIndex ;
        gui.DrawTexture(0,0,960,640,IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(0,0,960,640,IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_bg);
        if(battingScoreBoard){
            gui.DrawTexture(18,78,752,34, IMAGE_TYPE.Bk_Tex_BattongScreen_PanelHeading_Top_INDIA + battingTeamIndex);
            gui.DrawTexture(138,82, 53 , 27, IMAGE_TYPE.Bk_Tex_Flag_India + battingTeamIndex);
            gui.DrawTexture(18,112,752,31,IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);

            gui.DrawTexture(6,0,321,640,IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
            gui.DrawTexture(668,0,294,629,IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
            gui.Label(210,75,400,40,string.Empty + TeamNames[battingTeamIndex],28,Color.white, TextAnchor.MiddleLeft);
            // Each row sits 27 px below the one before it, starting at the field y. Row 3, for
            // example, is drawn at y + 81. Labels are drawn 3 px higher than their tab so the text
            // sits inside it.
            for(int i=0;i<11;i++)
            {
                gui.DrawTexture(214,y + i * 27,165,28, IMAGE_TYPE.Bk_Tex_BattongScreen_PlayerName_INDIA + battingTeamIndex);
                gui.Label(235, y-3 + i*27, 246, 43,string.Empty + TempBattingTeam[i].Name ,20,Color.white);
                
                gui.DrawTexture(380, y + i * 27, 309, 28,IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);
                // This makes the same choice as battingTeamIndex, so the score tab colour always matches the
                // batting team.
                gui.DrawTexture(624,y + i * 27,126, 28, IMAGE_TYPE.Bk_Tex_BattongScreen_PlayerScore_INDIA + ( InGamecontroller.SharedInstance.isPlayerBatting? playerTeamIndex : opponentTeamIndex));
                gui.Label(407, y-3 + i*27, 221, 43,string.Empty + TempBattingTeam[i].outStatus,20,Color.white);
                // Runs and balls share a row, for example "45" followed by "(30)". The two labels
                // are nudged down by 1 and 3 px to line up with their smaller font sizes.
                gui.Label(646, y-3 + 1 + i*27, 221, 43,string.Empty + TempBattingTeam[i].BatsmanRuns,19,Color.white);
                gui.Label(701, y-3 + 3 +i*27, 221, 43,"("+ TempBattingTeam[i].BallsPlayed + ")",17,Color.white);
                
            }
        }
        else
        {
            gui.DrawTexture(18,78,752,34, IMAGE_TYPE.Bk_Tex_BattongScreen_PanelHeading_Top_INDIA + bowlingTeamIndex);
            gui.DrawTexture(138,82, 53 , 27, IMAGE_TYPE.Bk_Tex_Flag_India + bowlingTeamIndex);
            gui.DrawTexture(18,112,752,31,IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);

            gui.DrawTexture(6,0,321,640,IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
            gui.DrawTexture(668,0,294,629,IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
            // The batting view names the team from TeamNames, while this view uses TEAMS.
            gui.Label(210,75,400,40, string.Empty + TEAMS[bowlingTeamIndex],18,Color.white,TextAnchor.MiddleLeft);
            gui.Label(448, 102, 100, 50,"Overs" ,18,Color.black,TextAnchor.MiddleCenter);
            gui.Label(513, 102, 100, 50,"MDNS" ,18,Color.black,TextAnchor.MiddleCenter);
            gui.Label(578, 102, 100, 50,"Runs" ,18,Color.black,TextAnchor.MiddleCenter);
            gui.Label(643, 102, 100, 50,"WKTS" ,18,Color.black,TextAnchor.MiddleCenter);
           
            for(int i=0;i<11;i++)
            {
                gui.DrawTexture(214,y + i * 27,165,28, IMAGE_TYPE.Bk_Tex_BattongScreen_PlayerName_INDIA + bowlingTeamIndex);
                gui.DrawTexture(380, y + i * 27,371,28,IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);
                gui.Label(235, y-3 + i*27, 246, 43,string.Empty + TempBowlingTeam[i].Name ,20,Color.white);
                // Overs appear as whole overs plus a tenth for each legal ball. OverCount 3 and
                // goodBallsThrown 4 give 3 + 0.4, shown as 3.4.
                gui.Label(495, y-3 + i*27, 121, 43,string.Empty + (TempBowlingTeam[i].OverCount + TempBowlingTeam[i].goodBallsThrown*0.1f),20,Color.white);
                gui.Label(558, y-3 + i*27,121, 43,string.Empty + TempBowlingTeam[i].Maidens ,20,Color.white);
                gui.Label(625, y-3 + i*27,121, 43,string.Empty + TempBowlingTeam[i].BowlerRuns ,20,Color.white);
                gui.Label(690, y-3 + i*27,121, 43,string.Empty + TempBowlingTeam[i].Wickets ,20,Color.white);
                
            }
           
        }
         // Each arrow has two overlapping buttons: a larger invisible hit area and the small arrow
         // icon. Either one switches the view. The right arrow goes to bowling and the left arrow
         // to batting.
         if(gui.Button(645,20,50, 42,string.Empty,GUIStyle.none) || gui.Button(655,32,17,18, IMAGE_TYPE.Bk_Tex_ScoreBoard_Right_double_arrow,IMAGE_TYPE.Bk_Tex_ScoreBoard_Right_double_arrow,false,null,string.Empty))
                    battingScoreBoard = false;
            if(gui.Button(370,20,50, 42,string.Empty,GUIStyle.none) || gui.Button(380,32,17,18, IMAGE_TYPE.Bk_Tex_ScoreBoard_Left_double_arrow,IMAGE_TYPE.Bk_Tex_ScoreBoard_Left_double_arrow,false,null,string.Empty))
                    battingScoreBoard = true;
            gui.Label(404,22,300,50,battingScoreBoard?"Batting Score Board":"Bowling Score Board",24,Color.white);
            gui.DrawTexture(0,588,960,52,IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
           // Back clears both copied arrays, so the next time the scoreboard opens it takes a
           // fresh copy of the current teams.
           if( gui.Button(0,586,212,52, string.Empty, GUIStyle.none) || gui.Button(0,586,212,52, IMAGE_TYPE.Bk_Btn_Back_Normal, IMAGE_TYPE.Bk_Btn_Back_Normal,false,null,string.Empty) ||gui.isBackKeyPressed)
           {
               gui.isBackKeyPressed = false;
                        TempBattingTeam = null;
                        TempBowlingTeam = null;
                        GameStates.SetCurrent_State_TO(GAME_STATE.BK_PAUSE_MENU);
           }
            gui.DrawTexture(214,448,536,28,IMAGE_TYPE.Bk_Tex_PlayerSelection_bottom_score_tab);
            gui.Label(265,436,100,50,"EXTRAS",18,Color.white,TextAnchor.MiddleLeft);
            // Extras are worked out as balls thrown minus good balls. For example, 8 thrown and 6
            // good show as 2.
            gui.Label(360,436,100,50,string.Empty +(InGamecontroller.SharedInstance.NoOfBallsThrown - InGamecontroller.SharedInstance.goodBallCnt),18,Color.white,TextAnchor.MiddleLeft);
            gui.Label(440,436,100,50,"OVERS",18,Color.white,TextAnchor.MiddleLeft);
            // The overs text joins the two counters with a dot. NoOfOversDone 5 and goodBallCnt 2
            // give "5.2".
            gui.Label(525,436,100,50, string.Empty + InGamecontroller.SharedInstance.NoOfOversDone+"."+ InGamecontroller.SharedInstance.goodBallCnt,18,Color.white,TextAnchor.MiddleLeft);
            gui.Label(615,436,100,50,"TOTAL",18,Color.white,TextAnchor.MiddleLeft);
            // The total is shown as runs-wickets, for example "120-3".
            gui.Label(683,436,100,50,string.Empty + InGamecontroller.SharedInstance.CurrentMatchRuns +"-"+ InGamecontroller.SharedInstance.WicketCount,18,Color.white,TextAnchor.MiddleLeft);
          
            

    }

    #endregion CLASS_PUBLIC_MEMBERS


    #region CLASS_PRIVATE_METHODS


    void GetTeamDetails()
    {

    }


    #region Net_Check_Purchase
    /// <summary>
    /// Draws the coin store: the current balance, five coin-pack tabs, then whichever purchase
    /// popup is flagged, the network popup if needed, and the back button.
    /// </summary>
    void store()
    {

        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);


        gui.DrawTexture(36f, 125f, 886f, 390f, IMAGE_TYPE.Bk_Tex_QP_TeamSelect_BG);
        gui.DrawTexture(0, -2, 960, 66, IMAGE_TYPE.Bk_Tex_MM_TopBar);

        gui.DrawTexture(500f, 5.0f, 152f, 54f, IMAGE_TYPE.Bk_Btn_MM_FreeCoins_Normal);

        // The balance comes straight from the "TotalCoinsEarned" pref on every draw, so it changes
        // as soon as anything writes that key.
        gui.Label(565f, 18f, 255f, 35f, string.Empty + PlayerPrefs.GetInt("TotalCoinsEarned"), 20, newGameFontColor);
        if (gui.Button(652f, 15f, 297f, 36f, IMAGE_TYPE.Bk_Btn_MM_FreeCoins_Normal_New, IMAGE_TYPE.Bk_Btn_MM_FreeCoins_Normal_New, false, null, string.Empty))
        {

        }

        gui.Label(404, 158f, 150f, 40f, "STORE", 28, Color.white, TextAnchor.MiddleCenter);


        gui.DrawTexture(232f, 205f, 501f, 1f, IMAGE_TYPE.Bk_Tex_Common_PopUp_Thin_Line);


        gui.DrawTexture(50f, 260f, 162f, 225f, IMAGE_TYPE.Bk_Tex_Store_5000_coins_tab);
        // Each pack button stores its slot, 0 to 4, in InApp_CoinsPack_Index and then asks
        // InAppIntegration to buy Bk_InApp_Ids at that slot. Bk_InApp_Ids therefore needs at least
        // five entries, and the chosen index stays in the field after the call.
        if (gui.Button(52f, 442f, 160f, 42f, IMAGE_TYPE.Bk_Tex_Store_50_rs_btn_active, IMAGE_TYPE.Bk_Tex_Store_50_rs_btn_normal, false, null, string.Empty))
        {
            InApp_CoinsPack_Index = 0;
            InAppIntegration.SharedInstance.PurchaseInAppProduct(Bk_InApp_Ids[InApp_CoinsPack_Index]);
        }


        gui.DrawTexture(225f, 260f, 162f, 225f, IMAGE_TYPE.Bk_Tex_Store_8000_coins_tab);
        if (gui.Button(225f, 442f, 160f, 42f, IMAGE_TYPE.Bk_Tex_Store_75_rs_btn_active, IMAGE_TYPE.Bk_Tex_Store_75_rs_btn_normal, false, null, string.Empty))
        {
            InApp_CoinsPack_Index = 1;
            InAppIntegration.SharedInstance.PurchaseInAppProduct(Bk_InApp_Ids[InApp_CoinsPack_Index]);
        }



        gui.DrawTexture(400f, 260f, 162f, 225f, IMAGE_TYPE.Bk_Tex_Store_15000_coins_tab);
        if (gui.Button(400f, 442f, 160f, 42f, IMAGE_TYPE.Bk_Tex_Store_100_rs_btn_active, IMAGE_TYPE.Bk_Tex_Store_100_rs_btn_normal, false, null, string.Empty))
        {
            InApp_CoinsPack_Index = 2;
            InAppIntegration.SharedInstance.PurchaseInAppProduct(Bk_InApp_Ids[InApp_CoinsPack_Index]);
            
        }

        gui.DrawTexture(575f, 260f, 162f, 225f, IMAGE_TYPE.Bk_Tex_Store_25000_coins_tab);
        if (gui.Button(575f, 442f, 160f, 42f, IMAGE_TYPE.Bk_Tex_Store_150_rs_btn_active, IMAGE_TYPE.Bk_Tex_Store_150_rs_btn_normal, false, null, string.Empty))
        {
            InApp_CoinsPack_Index = 3;
            InAppIntegration.SharedInstance.PurchaseInAppProduct(Bk_InApp_Ids[InApp_CoinsPack_Index]);
        }


        gui.DrawTexture(750f, 260f, 162f, 225f, IMAGE_TYPE.Bk_Tex_Store_50000_coins_tab);
        if (gui.Button(750f, 442f, 160f, 42f, IMAGE_TYPE.Bk_Tex_Store_200_rs_btn_active, IMAGE_TYPE.Bk_Tex_Store_200_rs_btn_normal, false, null, string.Empty))
        {
            InApp_CoinsPack_Index = 4;
             InAppIntegration.SharedInstance.PurchaseInAppProduct(Bk_InApp_Ids[InApp_CoinsPack_Index]);
        }


        // The popup flags are checked in a fixed order, and each block clears the other flags.
        // When more than one flag is set, the first in order wins. For example, if store_popup and
        // store_popup_success are both true, only the confirmation is drawn, and success is
        // cleared.
        if (store_popup)
        {
            store_popup_success = false;
            store_popup_Not_Succesfull = false;
            store_popup_insufficient_coins = false;
            PopUp_Confirmation();
        }

        if (store_popup_success)
        {
            store_popup = false;
            store_popup_Not_Succesfull = false;
            store_popup_insufficient_coins = false;
            PopUP_Success();
        }

        if (store_popup_insufficient_coins)
        {
            store_popup = false;
            store_popup_success = false;
            store_popup_Not_Succesfull = false;
            PopUp_Insufficient_Coins();
        }

        if (store_popup_Not_Succesfull)
        {
            store_popup = false;
            store_popup_success = false;
            store_popup_insufficient_coins = false;
            PopUP_Not_SuccessFull();
        }


        // The network popup is drawn after the purchase popups, so it covers them.
        if(isNetworkCheck)
        {
            NetworkPopUp();
        }
        
        gui.DrawTexture(0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
        // The back button and the back key only work when no purchase popup is open. This stops a
        // back press from leaving the store while a popup is still waiting for an answer.
        if (!(store_popup || store_popup_success || store_popup_Not_Succesfull || store_popup_insufficient_coins))
        {
            if (gui.Button(0, 586, 212, 52, string.Empty, GUIStyle.none) || gui.Button(0, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Back_Normal, IMAGE_TYPE.Bk_Btn_Back_Normal, false, null, string.Empty) || gui.isBackKeyPressed)
            {   
                // Back goes to GameStates.previousState, so the store returns to whichever screen
                // opened it.
                GameStates.SetCurrent_State_TO(GameStates.previousState);
                gui.isBackKeyPressed = false;
            }
        }
    }


    /// <summary>
    /// Draws four fixed rows of batting power-up descriptions, each with a 60 px icon and a title
    /// and a subtitle to its right, spaced about 65 px apart.
    /// </summary>
    void StoreBatting_Details()
    {
        gui.DrawTexture(95f,253f,60f,60f,IMAGE_TYPE.FHC_TEX_STORE_BATTING_SPRING_BAT);
        gui.Label(172f,254f,250f,30f,"SUPER FOUR",28,newGameFontColor,TextAnchor.MiddleLeft);
        gui.Label(173f,282f,250f,30f,"BATSMAN HITS A FOUR",20,Color.white,TextAnchor.MiddleLeft);

        gui.DrawTexture(95f,319f,60f,60f,IMAGE_TYPE.FHC_TEX_STORE_BATTING_VAMPIRE_BAT);
        gui.Label(172f,319f,250f,30f,"SUPER SIX",28,newGameFontColor,TextAnchor.MiddleLeft);
        gui.Label(173f,347f,250f,30f,"BATSMAN HITS A SIX",20,Color.white,TextAnchor.MiddleLeft);

        gui.DrawTexture(95f,384f,60f,60f,IMAGE_TYPE.FHC_TEX_STORE_BATTING_CRAZY_UMPIRE);
        gui.Label(172f,384f,250f,30f,"CRAZY UMPIRE",28,newGameFontColor,TextAnchor.MiddleLeft);
        gui.Label(173f,412f,625f,30f,"UMPIRE GIVES DECISION IN THE FAVOUR OF BATSMAN",20,Color.white,TextAnchor.MiddleLeft);

        gui.DrawTexture(95f,450f,60f,60f,IMAGE_TYPE.FHC_TEX_STORE_BATTING_GOTO_SEMI);
        gui.Label(172f,449f,250f,30f,"SKIP QUARTERS",28,newGameFontColor,TextAnchor.MiddleLeft);
        gui.Label(173f,477f,625f,30f,"DIRECTLY JUMP TO SEMIFINAL's",20,Color.white,TextAnchor.MiddleLeft);
    }

    /// <summary>
    /// Draws the same row layout as the batting list for three bowling power-ups.
    /// </summary>
    void StoreBowling_Details()
    {
        gui.DrawTexture(95f,253f,60f,60f,IMAGE_TYPE.FHC_TEX_STORE_BOWLING_SUPERFAST_BALL);
        gui.Label(172f,254f,320f,30f,"EXPRESS BALL",28,newGameFontColor,TextAnchor.MiddleLeft);
        gui.Label(173f,282f,320f,30f,"BOWL AT LIGHTING SPEED",20,Color.white,TextAnchor.MiddleLeft);

         gui.DrawTexture(95f,319f,60f,60f,IMAGE_TYPE.FHC_TEX_STORE_BOWLING_FIRE_BALL);
        gui.Label(172f,319f,320f,30f,"SURESHOT WICKET",28,newGameFontColor,TextAnchor.MiddleLeft);
        gui.Label(173f,347f,320f,30f,"ALWAYS GET A WICKET",20,Color.white,TextAnchor.MiddleLeft);

        gui.DrawTexture(95f,384f,60f,60f,IMAGE_TYPE.FHC_TEX_STORE_BOWLING_CRAZY_UMPIRE);
        gui.Label(172f,384f,320f,30f,"CRAZY UMPIRE",28,newGameFontColor,TextAnchor.MiddleLeft);
        gui.Label(173f,412f,320f,30f,"DECISION IN BOWLER's FAVOUR",20,Color.white,TextAnchor.MiddleLeft);
    }

    /// <summary>
    /// Draws four coin-amount rows. Each has a single title, set lower so it lines up with the
    /// middle of its icon.
    /// </summary>
    void StoreCoins_Details()
    {
        gui.DrawTexture(95f,253f,60f,60f,IMAGE_TYPE.FHC_TEX_STORE_COINS_1500COINS);
        gui.Label(172f,272f,250f,30f,"1500 COINS",28,newGameFontColor,TextAnchor.MiddleLeft);

        gui.DrawTexture(95f,319f,60f,60f,IMAGE_TYPE.FHC_TEX_STORE_COINS_3500COINS);
        gui.Label(172f,337f,250f,30f,"3500 COINS",28,newGameFontColor,TextAnchor.MiddleLeft);

        gui.DrawTexture(95f,384f,60f,60f,IMAGE_TYPE.FHC_TEX_STORE_COINS_5000COINS);
        gui.Label(172f,402f,250f,30f,"5000 COINS",28,newGameFontColor,TextAnchor.MiddleLeft);

         gui.DrawTexture(95f,450f,60f,60f,IMAGE_TYPE.FHC_TEX_STORE_COINS_10000COINS);
        gui.Label(172f,467f,250f,30f,"10000 COINS",28,newGameFontColor,TextAnchor.MiddleLeft);
    }
    

    /// <summary>
    /// Casts storeIndex to STORE and keeps it in currentSelectedStore. Because
    /// InApp_CoinsPack_Index is set to -1 just before the test, the call goes on to
    /// Store.SharedInstance.UnLock for that item. The confirmation flag is cleared before the
    /// unlock.
    /// </summary>
    void PurchasePowerUp(int storeIndex)
    {
        currentSelectedStore = (STORE)storeIndex;
        InApp_CoinsPack_Index = -1;

        store_popup = false;

        if(InApp_CoinsPack_Index == -1)
        {
             Store.SharedInstance.UnLock(currentSelectedStore);
        }
        else
        {
           
        }
    }
 

    /// <summary>
    /// Covers the screen with a "network not reachable" message. The OK button or the back key
    /// closes it by clearing isNetworkCheck, which store() checks.
    /// </summary>
    void NetworkPopUp()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);

        gui.DrawTexture(132,122,697,401,IMAGE_TYPE.FHC_TEX_SETTINGS_BG);
        gui.Label(270,230,450,120,"Network Not reachable. \nTry after sometime",35,Color.white,TextAnchor.MiddleCenter);
        if (gui.Button(410, 350, 121, 67, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CAMERA_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CAMERA_SELECTED, false, null, string.Empty) || gui.isBackKeyPressed)
        {
            isNetworkCheck = false;
            gui.isBackKeyPressed = false;

        }
        // The "OK" text is drawn after the button so it appears on top of the button's image.
        gui.Label(441,397,121,67,"OK",35,Color.white,TextAnchor.MiddleCenter);

    }
    #endregion

    void Purchase_Items()
    {

    }
    #region PURCHASE_POP_UP

   /// <summary>
   /// Consuming the back key on every frame keeps a back press from reaching the screen under this
   /// popup. isTouchedorNot stays true while the popup is up and is cleared after it closes.
   /// </summary>
   void PopUp_Insufficient_Coins()
   {
       gui.isBackKeyPressed = false;
       isTouchedorNot = true;
       
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);

        gui.DrawTexture(207,153,524,319,IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
        gui.Label(242, 215, 450, 100, "Insufficient Coins !", 30, Color.white, TextAnchor.UpperCenter);
        if (gui.Button(305, 338, 316, 48, IMAGE_TYPE.Bk_Btn_Common_Ok_Active , IMAGE_TYPE.Bk_Btn_Common_Ok_Normal, false, null, string.Empty))
        {
            store_popup_insufficient_coins = false;
            // WaitForSeconds runs on scaled time, so the 0.5 s delay would never finish while the
            // time scale is zero. In that case isTouchedorNot is cleared straight away, and the
            // coroutine clears it again later if time resumes.
            StartCoroutine("waitForSomeTime_Touch");
            if(Time.timeScale <= 0.0f)
            {
                isTouchedorNot = false;
            }
            // Closing this popup from the GAME_DECISION state moves on to the store, which fits an
            // "insufficient coins" message. From any other state the current screen stays.
            if(GameStates.currentState == GAME_STATE.GAME_DECISION)
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
            }
        }
   }
   /// <summary>
   /// Asks the player to confirm a purchase. Both Yes and No close the popup and release
   /// isTouchedorNot the same way as the insufficient-coins popup.
   /// </summary>
   void PopUp_Confirmation()
    {
        
        isTouchedorNot = true;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
      
        gui.DrawTexture(207,153,524,319,IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
        gui.Label(245,195,450,100,"Are You Sure You Want To Purchase ? ",30,Color.white,TextAnchor.UpperCenter);
        if(gui.Button(294,320, 316,48, IMAGE_TYPE.Bk_Btn_Common_Yes_Active, IMAGE_TYPE.Bk_Btn_Common_Yes_Normal,false,null,string.Empty))
        {
            store_popup = false;
            StartCoroutine("waitForSomeTime_Touch");
            
            if(Time.timeScale <= 0.0f)
            {
                isTouchedorNot = false;
            }
            Purchase_Items();


             // Saves the three bat fields as strings under "Bat0", "Bat1" and "Bat2" after the
             // purchase step, so the choice is kept across sessions.
             PlayerPrefs.SetString("Bat0", string.Empty + Bat0);
            PlayerPrefs.SetString("Bat1", string.Empty + Bat1);
             PlayerPrefs.SetString("Bat2", string.Empty + Bat2);

        }
        if(gui.Button(295, 392, 316, 48, IMAGE_TYPE.Bk_Btn_Common_No_Active, IMAGE_TYPE.Bk_Btn_Common_No_Normal,false,null,string.Empty))
        {
           store_popup = false;
            StartCoroutine("waitForSomeTime_Touch");
            
            if(Time.timeScale <= 0.0f)
            {
                isTouchedorNot = false;
            }
            
        }
       
    }

   
   
   /// <summary>
   /// Clears isTouchedorNot half a second after a popup closes. It is started by name, so renaming
   /// this method breaks the StartCoroutine calls.
   /// </summary>
   IEnumerator waitForSomeTime_Touch()
    {
        yield return new WaitForSeconds(.5f);
        isTouchedorNot = false;

    }

    #endregion

    #endregion CLASS_PRIVATE_METHODS

}
