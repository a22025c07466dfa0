/*
 * Drives several quick-play and in-match screens of the game's state machine: match setup, reward
 * notice, over-unlock purchase, quit warning, the in-game HUD and the tournament continue prompt.
 * Each method redraws its whole screen on every call and reads its buttons in the same pass, so a
 * choice takes effect on the call where the button reports a click. Choices sit in shared fields
 * (GroundIndex, DifficultyIndex, OverIndex, controlCount, cameraCount, TempMode) until a
 * confirming button copies them into PlayerPrefs, mostly under keys prefixed by DataPrefix.
 * Screens move on by calling GameStates.SetCurrent_State_TO, and popups return through
 * GameStates.previousState. Time scale is set to 0 when a pause or info screen opens and back to 1
 * by InGame or on leaving to the main menu.
 */
using UnityEngine;
using System.Net.NetworkInformation;
using System.Diagnostics;
using Firebase;
using Debug = UnityEngine.Debug;
using Firebase.Messaging;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Quick-play setup screen where the player picks stadium, difficulty, overs, controls, camera
    /// and play mode. Pressing Next persists them and opens the reward popup. Each option row uses
    /// invisible buttons with GUIStyle.none as hit areas over the artwork, then a switch on the
    /// stored index draws the active state.
    /// </summary>
    void OtherSelection()
    {
        // Background layers go first so the option textures drawn after them are not hidden.
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(36, 108, 886, 392, IMAGE_TYPE.Bk_Tex_QP_TeamSelect_BG);
        gui.Label(425, 115, 290, 50, "STADIUM", 24, Color.white);

        #region Grounds
        gui.DrawTexture(145, 165, 197, 92, IMAGE_TYPE.Bk_Tex_QP_Ground_venue_wankhede);
        gui.Label(168, 265, 290, 50, "WANKHEDE", 24, Color.white);
        gui.DrawTexture(382, 165, 197, 92, IMAGE_TYPE.Bk_Tex_QP_Ground_venue_eden_gardens);
        gui.Label(388, 265, 290, 50, "EDEN GARDEN", 24, Color.white);
        gui.DrawTexture(620, 165, 197, 92, IMAGE_TYPE.Bk_Tex_QP_Ground_venue_HPCA);
        gui.Label(684, 265, 290, 50, "HPCA", 24, Color.white);

        // The three stadium hit areas use the same rectangles as the venue images above. The index
        // picks the venue saved as GroundIndex on Next.
        if (gui.Button(145, 165, 197, 92, string.Empty, GUIStyle.none))
        {
            GroundIndex = 0;
        }
        if (gui.Button(382, 165, 197, 92, string.Empty, GUIStyle.none))
        {
            GroundIndex = 1;
        }
        if (gui.Button(620, 165, 197, 92, string.Empty, GUIStyle.none))
        {
            GroundIndex = 2;
        }

        // The highlight frame is 224x119 against a 197x92 venue tile, so it sits a few pixels
        // outside the tile. An index outside 0–2 draws no highlight.
        switch (GroundIndex)
        {
            case 0:
                gui.DrawTexture(128, 151, 224, 119, IMAGE_TYPE.Bk_Tex_QP_Ground_active_selection_tab);
                break;
            case 1:
                gui.DrawTexture(366, 151, 224, 119, IMAGE_TYPE.Bk_Tex_QP_Ground_active_selection_tab);
                break;
            case 2:
                gui.DrawTexture(605, 151, 224, 119, IMAGE_TYPE.Bk_Tex_QP_Ground_active_selection_tab);
                break;
        }
        #endregion

        #region Difficulty

        // One panel texture holds the backdrop for the difficulty, overs, controls, camera and
        // play mode rows drawn below.
        gui.DrawTexture(48, 324, 867, 160, IMAGE_TYPE.Bk_Tex_QP_options_tab_layout);

        // Easy and medium share the top row at half width, and hard spans both columns on the
        // second row (160 wide). DifficultyIndex 0, 1 and 2 follow that order.
        if (gui.Button(52, 379, 78, 46, string.Empty, GUIStyle.none))
        {
            DifficultyIndex = 0;
        }
        if (gui.Button(134, 379, 78, 46, string.Empty, GUIStyle.none))
        {
            DifficultyIndex = 1;
        }
        if (gui.Button(52, 426, 160, 46, string.Empty, GUIStyle.none))
        {
            DifficultyIndex = 2;
        }
        switch (DifficultyIndex)
        {
            case 0:
                gui.DrawTexture(54, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_Difficulty_easy_btn_active);
                gui.DrawTexture(136, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_Difficulty_medium_btn_normal);
                gui.DrawTexture(54, 426, 161, 44, IMAGE_TYPE.Bk_Tex_QP_Difficulty_hard_btn_normal);
                break;
            case 1:
                gui.DrawTexture(54, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_Difficulty_easy_btn_normal);
                gui.DrawTexture(136, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_Difficulty_medium_btn_active);
                gui.DrawTexture(54, 426, 161, 44, IMAGE_TYPE.Bk_Tex_QP_Difficulty_hard_btn_normal);
                break;
            case 2:
                gui.DrawTexture(54, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_Difficulty_easy_btn_normal);
                gui.DrawTexture(136, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_Difficulty_medium_btn_normal);
                gui.DrawTexture(54, 426, 161, 44, IMAGE_TYPE.Bk_Tex_QP_Difficulty_hard_btn_active);
                break;
        }
        #endregion

        #region Over
        // Four hit areas in a 2x2 grid map to OverIndex 0–3. OverIndex is used later to index
        // overs, OversLimit and both coin tables, so it has to stay inside those arrays.
        if (gui.Button(225, 378, 78, 46, string.Empty, GUIStyle.none))
        {
            OverIndex = 0;
        }
        if (gui.Button(308, 378, 78, 46, string.Empty, GUIStyle.none))
        {
            OverIndex = 1;
        }
        if (gui.Button(225, 426, 78, 46, string.Empty, GUIStyle.none))
        {
            OverIndex = 2;
        }
        if (gui.Button(308, 426, 78, 46, string.Empty, GUIStyle.none))
        {
            OverIndex = 3;
        }
        switch (OverIndex)
        {
            case 0:
                gui.DrawTexture(225, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_3_overs_active);
                gui.DrawTexture(308, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_5_overs_normal);
                gui.DrawTexture(225, 426, 78, 44, IMAGE_TYPE.Bk_Tex_QP_10_overs_normal);
                gui.DrawTexture(308, 426, 78, 44, IMAGE_TYPE.Bk_Tex_QP_20_overs_normal);
                break;
            case 1:
                gui.DrawTexture(225, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_3_overs_normal);
                gui.DrawTexture(308, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_5_overs_active);
                gui.DrawTexture(225, 426, 78, 44, IMAGE_TYPE.Bk_Tex_QP_10_overs_normal);
                gui.DrawTexture(308, 426, 78, 44, IMAGE_TYPE.Bk_Tex_QP_20_overs_normal);
                break;
            case 2:
                gui.DrawTexture(225, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_3_overs_normal);
                gui.DrawTexture(308, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_5_overs_normal);
                gui.DrawTexture(225, 426, 78, 44, IMAGE_TYPE.Bk_Tex_QP_10_overs_active);
                gui.DrawTexture(308, 426, 78, 44, IMAGE_TYPE.Bk_Tex_QP_20_overs_normal);
                break;
            case 3:
                gui.DrawTexture(225, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_3_overs_normal);
                gui.DrawTexture(308, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_5_overs_normal);
                gui.DrawTexture(225, 426, 78, 44, IMAGE_TYPE.Bk_Tex_QP_10_overs_normal);
                gui.DrawTexture(308, 426, 78, 44, IMAGE_TYPE.Bk_Tex_QP_20_overs_active);
                break;
        }
        #endregion

        #region Play Controls
        // The upper button (tap artwork) sets controlCount to 1 and the lower one (swipe) sets 0.
        // The numbers follow the order of the buttons on screen, not the order of the buttons in
        // the code.
        if (gui.Button(400, 375, 161, 46, string.Empty, GUIStyle.none))
        {
            controlCount = 1;
        }
        if (gui.Button(400, 426, 161, 46, string.Empty, GUIStyle.none))
        {
            controlCount = 0;
        }
        switch (controlCount)
        {
            case 0:
                gui.DrawTexture(400, 426, 161, 44, IMAGE_TYPE.Bk_Tex_QP_PlayControl_swipe_btn_active);
                gui.DrawTexture(400, 378, 161, 44, IMAGE_TYPE.Bk_Tex_QP_PlayControl_tap_btn_normal);
                break;
            case 1:
                gui.DrawTexture(400, 426, 161, 44, IMAGE_TYPE.Bk_Tex_QP_PlayControl_swipe_btn_normal);
                gui.DrawTexture(400, 378, 161, 44, IMAGE_TYPE.Bk_Tex_QP_PlayControl_tap_btn_active);

                break;
        }
        #endregion

        #region CameraViews
        // cameraCount 0 is the front-view button on top and 1 is the back-view button below. Any
        // other value leaves both textures undrawn.
        if (gui.Button(576, 378, 161, 46, string.Empty, GUIStyle.none))
        {
            cameraCount = 0;
        }
        if (gui.Button(576, 426, 161, 46, string.Empty, GUIStyle.none))
        {
            cameraCount = 1;
        }
        switch (cameraCount)
        {
            case 0:
                gui.DrawTexture(576, 378, 161, 44, IMAGE_TYPE.Bk_Tex_QP_Camera_frontview_btn_active);
                gui.DrawTexture(576, 426, 161, 44, IMAGE_TYPE.Bk_Tex_QP_Camera_backview_btn_normal);
                break;
            case 1:
                gui.DrawTexture(576, 378, 161, 44, IMAGE_TYPE.Bk_Tex_QP_Camera_frontview_btn_normal);
                gui.DrawTexture(576, 426, 161, 44, IMAGE_TYPE.Bk_Tex_QP_Camera_backview_btn_active);
                break;
        }
        #endregion

        #region PLay Mode
        // Play mode buttons write the batting and bowling flags to PlayerPrefs at once as well as
        // setting TempMode. Exactly one of isBattingOnly, isBowlingOnly and isBattingBowling is
        // set to 1.
        if (gui.Button(748, 378, 78, 44, string.Empty, GUIStyle.none))
        {
            PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 1);
            PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 0);
            PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", 1);
            TempMode = 0;
        }
        if (gui.Button(828, 378, 78, 44, string.Empty, GUIStyle.none))
        {
            PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 1);
            PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 0);
            PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", 0);
            TempMode = 1;
        }
        // The combined mode writes the three mode flags but leaves isPlayerBatting at whatever
        // value was stored before.
        if (gui.Button(748, 426, 161, 44, string.Empty, GUIStyle.none))
        {
            PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);
            TempMode = 2;
        }

        // TempMode is the shared value for this row. Next rewrites the PlayerPrefs flags from it,
        // so a mode carried over from an earlier visit is saved even when no mode button is
        // pressed now.
        switch (TempMode)
        {
            case 0:
                gui.DrawTexture(748, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_PlayMode_bat_active);
                gui.DrawTexture(829, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_PlayMode_bowl_normal);
                gui.DrawTexture(748, 426, 161, 44, IMAGE_TYPE.Bk_Tex_QP_PlayMode_batbowl_normal);
                break;
            case 1:
                gui.DrawTexture(748, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_PlayMode_bat_normal);
                gui.DrawTexture(829, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_PlayMode_bowl_active);
                gui.DrawTexture(748, 426, 161, 44, IMAGE_TYPE.Bk_Tex_QP_PlayMode_batbowl_normal);
                break;
            case 2:
                gui.DrawTexture(748, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_PlayMode_bat_normal);
                gui.DrawTexture(829, 378, 78, 44, IMAGE_TYPE.Bk_Tex_QP_PlayMode_bowl_normal);
                gui.DrawTexture(748, 426, 161, 44, IMAGE_TYPE.Bk_Tex_QP_PlayMode_batbowl_active);
                break;
        }
        #endregion

        gui.DrawTexture(0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
        // Back goes straight to the main menu state and saves nothing, although play mode clicks
        // have already written their flags.
        if (gui.Button(0, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Back_Normal, IMAGE_TYPE.Bk_Btn_Back_Normal, false, null, string.Empty))
        {
            Debug.Log("Back to Main Menu");
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
        }

        // Confirms the setup. It stores team indices, venue, overs and difficulty, refreshes
        // PlayerTeam and OpponentTeam, and opens the reward popup.
        if (gui.Button(750, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal, false, null, string.Empty))
        {
            PlayerPrefs.SetInt(DataPrefix + "playerTeamIndex", playerTeamIndex);
            PlayerPrefs.SetInt(DataPrefix + "opponentTeamIndex", opponentTeamIndex);
            // The team info is rebuilt from the indices just saved, so both teams always match the
            // stored indices.
            PlayerTeam = GetTeamInfo(playerTeamIndex);
            OpponentTeam = GetTeamInfo(opponentTeamIndex);

            

            PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);
            // TotalOversToPlay comes from overs[OverIndex] and OverLimit from
            // OversLimit[OverIndex]. For example, OverIndex 2 saves overs[2] and sets OverLimit to
            // OversLimit[2].
            PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
            OverLimit = OversLimit[OverIndex];
            // Difficulty is stored under an unprefixed key, unlike the other match settings, so
            // code reading it must use plain "DifficultyIndex".
            PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);

            // Repeats the play mode writes for the current TempMode so the saved flags match the
            // highlighted button at the moment Next is pressed.
            switch (TempMode)
            {
                case 0:
                    PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 1);
                    PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
                    PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 0);
                    PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", 1);
                    break;
                case 1:
                    PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
                    PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 1);
                    PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 0);
                    PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", 0);
                    break;
                case 2:
                    PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
                    PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
                    PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);
                    break;
            }
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_WIN_AMOUNT_POPUP);
            
        }
        
    }

    /// <summary>
    /// Reward notice shown before a quick-play match. It tells the player how many coins a win
    /// earns for the chosen overs and mode, and OK starts the match scene.
    /// </summary>
    void ShowWinAmoutPopUP()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(207, 153, 524, 319, IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
        gui.Label(310, 15, 368, 370, "REWARD", 30, Color.white, TextAnchor.MiddleCenter);
        gui.DrawTexture(270, 226, 411, 2, IMAGE_TYPE.Bk_Tex_WinScreen_ThinLine);

        // All four cases draw the same coin icon and text, and only OverIndex inside the tables
        // changes the amount. A value outside 0–3 shows neither coin nor text.
        switch (OverIndex)
        {
            case 0:
                gui.DrawTexture(420, 292, 26, 27, IMAGE_TYPE.Bk_Tex_Coin_Image);                
                // The amount comes from CoinsEarn_WhenBatBall when isBattingBowling is 1, and from
                // CoinsEarn_WhenBattingOnly in every other mode, bowling-only included.
                gui.Label(293, 120, 368, 370, "You will be rewarded with " + ((PlayerPrefs.GetInt(DataPrefix + "isBattingBowling") == 1) ? CoinsEarn_WhenBatBall[OverIndex] : CoinsEarn_WhenBattingOnly[OverIndex]) + "     coins after winning this match", 30, Color.white, TextAnchor.MiddleCenter);
                break;
            case 1:
                gui.DrawTexture(420, 292, 26, 27, IMAGE_TYPE.Bk_Tex_Coin_Image);
                gui.Label(293, 120, 368, 370, "You will be rewarded with " + ((PlayerPrefs.GetInt(DataPrefix + "isBattingBowling") == 1) ? CoinsEarn_WhenBatBall[OverIndex] : CoinsEarn_WhenBattingOnly[OverIndex]) + "     coins after winning this match", 30, Color.white, TextAnchor.MiddleCenter);
                break;
            case 2:
                gui.DrawTexture(420, 292, 26, 27, IMAGE_TYPE.Bk_Tex_Coin_Image);
                gui.Label(293, 120, 368, 370, "You will be rewarded with " + ((PlayerPrefs.GetInt(DataPrefix + "isBattingBowling") == 1) ? CoinsEarn_WhenBatBall[OverIndex] : CoinsEarn_WhenBattingOnly[OverIndex]) + "     coins after winning this match", 30, Color.white, TextAnchor.MiddleCenter);
                break;
            case 3:
                gui.DrawTexture(420, 292, 26, 27, IMAGE_TYPE.Bk_Tex_Coin_Image);
                gui.Label(293, 120, 368, 370, "You will be rewarded with " + ((PlayerPrefs.GetInt(DataPrefix + "isBattingBowling") == 1) ? CoinsEarn_WhenBatBall[OverIndex] : CoinsEarn_WhenBattingOnly[OverIndex]) + "     coins after winning this match", 30, Color.white, TextAnchor.MiddleCenter);
                break;
        }
        // OK sets the INGAME state before loading the QuickPlayMode scene, then stops the main
        // menu music.
        if (gui.Button(310, 388, 316, 47, IMAGE_TYPE.Bk_Btn_Common_Ok_Active, IMAGE_TYPE.Bk_Btn_Common_Ok_Normal, false, null, string.Empty))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
            LoadLevel("QuickPlayMode");
            // StopSound is given Camera.main.transform, so it reads whichever camera is tagged
            // main at that moment, after LoadLevel has been called.
            MySound.StopSound(SOUND_CLIP.MAIN_MENU, Camera.main.transform);
        }

    }

    /// <summary>
    /// Popup that unlocks the 3-over or 5-over option, chosen by whichever of isPurchase3Overs or
    /// isPurchase5Overs is set. Each of its three buttons returns to GameStates.previousState.
    /// </summary>
    void OpenOverPurchasePopUp()
    {
        Debug.Log("In Here");
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(225, 145, 524, 319, IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);

        // The watch-ad button sets the unlock PlayerPrefs flag, clears the request flag and
        // selects the unlocked overs. OverIndex 0 is 3 overs and OverIndex 1 is 5 overs.
        if (gui.Button(330, 305, 315, 48,
            IMAGE_TYPE.Bk_Btn_WatchAd_Normal, IMAGE_TYPE.Bk_Btn_WatchAd_Normal, false, null, string.Empty))
        {
            // The 3-over request is checked first, so if both flags are set only the 3-over option
            // is unlocked and the 5-over flag stays set.
            if(isPurchase3Overs)
            {
                PlayerPrefs.SetInt("Over_3_Purchase", 1);
                isPurchase3Overs = false;
                OverIndex = 0;
            }
            else if(isPurchase5Overs)
            {
                PlayerPrefs.SetInt("Over_5_Purchase", 1);
                isPurchase5Overs = false;
                OverIndex = 1;
            }
                
            GameStates.SetCurrent_State_TO(GameStates.previousState);
           
        }
        if (gui.Button(330, 380, 315, 48,
            IMAGE_TYPE.Bk_Btn_Coins_Normal, IMAGE_TYPE.Bk_Btn_Coins_Normal, false, null, string.Empty))
        {
            
            // The coin path needs at least 250 in TotalCoinsEarned. For example, a balance of 300
            // becomes 50 and the requested overs unlock, while a balance of 249 unlocks nothing.
            if(PlayerPrefs.GetInt("TotalCoinsEarned") >= 250)
            {
                PlayerPrefs.SetInt("TotalCoinsEarned", PlayerPrefs.GetInt("TotalCoinsEarned") - 250);
                if (isPurchase3Overs)
                {
                    PlayerPrefs.SetInt("Over_3_Purchase", 1);
                    isPurchase3Overs = false;
                    OverIndex = 0;
                }
                else if (isPurchase5Overs)
                {
                    PlayerPrefs.SetInt("Over_5_Purchase", 1);
                    isPurchase5Overs = false;
                    OverIndex = 1;
                }
            }
            else
            {
                // With too few coins the insufficient-coins helper is called, and the state still
                // moves back to previousState on the next line.
                Bk_Insufficient_Coins_PopUp_Retain();
            }
            GameStates.SetCurrent_State_TO(GameStates.previousState);

        }
        // The close button in the popup's top-right corner returns without changing coins or
        // unlock flags.
        if (gui.Button(700, 115, 75, 75,
           IMAGE_TYPE.Bk_Tex_Ingame_Instruction_Close_Btn_Normal, IMAGE_TYPE.Bk_Tex_Ingame_Instruction_Close_Btn_Normal, false,
           null,string.Empty))
        {
            GameStates.SetCurrent_State_TO(GameStates.previousState);
        }
    }

    /// <summary>
    /// Confirmation popup for leaving a match for the main menu. YES restores time and sound and
    /// loads the MainMenu scene, and NO or the back key returns to the previous state.
    /// </summary>
    void Warning_PopUp()
    {

        // A lower GUI.depth makes this script's GUI draw over GUI drawn by scripts with a higher
        // depth.
        GUI.depth = -10;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);

        gui.DrawTexture(132, 223, 692, 350, IMAGE_TYPE.FHC_TEX_SETTINGS_BG);        
        // The question text appears only during a tournament. Otherwise the popup shows just the
        // YES and NO buttons.
        if(isPlayingTournament)
            gui.Label(220, 168, 520, 250, "Do you want to go to Main Menu ?", 28, Color.white, TextAnchor.MiddleCenter);

        if (gui.Button(312, 385, 134, 70, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_SELECTED, false, null, string.Empty))
        {
            // Time scale is reset before leaving, since the pause screen that can lead here sets
            // it to 0.
            setTimeScale(1f);
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
            Application.LoadLevel("MainMenu");
            MySound.SharedInstance.ResumeSound();
        }
        gui.Label(330, 395, 100, 50, "YES", 30, Color.white, TextAnchor.MiddleCenter);

        // The hardware back key counts as NO. The flag is cleared at once so the same press is not
        // handled again by the screen that is returned to.
        if (gui.Button(525, 385, 134, 70, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_NOTSELECTED,
            IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_SELECTED, false, null, string.Empty) || gui.isBackKeyPressed)
        {
            gui.isBackKeyPressed = false;
           
            GameStates.SetCurrent_State_TO(GameStates.previousState);
        }
        gui.Label(565, 395, 50, 50, "NO", 30, Color.white, TextAnchor.MiddleCenter);
    }

    /// <summary>
    /// In-match HUD pass. It shows the pause and info buttons when the match allows them, and
    /// otherwise advances the match controller's state machine once per call.
    /// </summary>
    void InGame()
    {
        // Time scale is forced to 1 on every call, so returning here from pause or info resumes
        // play without the caller restoring it.
        setTimeScale(1f);

        // Marks that a match has been entered at least once for this data prefix. The key is
        // written only while it still reads 0.
        if (PlayerPrefs.GetInt(DataPrefix + "FistSaveData") == 0)
            PlayerPrefs.SetInt(DataPrefix + "FistSaveData", 1);

        bool isPauseOpened = false;
        // The pause button is offered only when the controller exists, the batsman slow-motion
        // animation is not playing, no umpire decision is shown and the HUD is visible.
        if (InGamecontroller.SharedInstance != null && !Batsman_Slow_Animation.is_BatsmanSlow_Animation_Playing &&
            InGamecontroller.SharedInstance.currentState != INGAME_STATES.UMPIRE_DECISION && InGamecontroller.SharedInstance.isDisplayHud)
        {
            // A 75x75 invisible hit area sits over the 59x59 icon to give a larger touch target.
            // Because of the short-circuit ||, the icon button is not drawn on a call where the
            // invisible area already reports a click.
            if (gui.Button(10, 10, 75, 75, string.Empty, GUIStyle.none) ||
                gui.Button(10, 10, 59, 59, IMAGE_TYPE.Bk_Btn_Pause_Normal,
                               IMAGE_TYPE.Bk_Btn_Pause_Normal,
                               false, null, string.Empty))
            {
                // Time and sound stop together, and ispauseClicked records that the pause came
                // from this button.
                setTimeScale(0);
                MySound.SharedInstance.PauseSound();
                ispauseClicked = true;
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_PAUSE_MENU);
                isPauseOpened = true;
            }
        }
       

        bool isInfoOpened = false;
        // This reads the PlayerPrefs string stored under the key "DataPrefix", not the DataPrefix
        // field. When that string is "Q" the info button is hidden.
        if (PlayerPrefs.GetString("DataPrefix") != "Q")
        {
            if (InGamecontroller.SharedInstance != null && !Batsman_Slow_Animation.is_BatsmanSlow_Animation_Playing
         && InGamecontroller.SharedInstance.currentState != INGAME_STATES.UMPIRE_DECISION && InGamecontroller.SharedInstance.isDisplayHud)
            {
                if (gui.Button(885, 0, 75, 75, string.Empty, GUIStyle.none) ||
                    gui.Button(895, 0, 68, 70, IMAGE_TYPE.Bk_Btn_Ingame_Info_Normal,
                               IMAGE_TYPE.Bk_Btn_Ingame_Info_Normal, false, null, string.Empty))
                {
                    setTimeScale(0);
                    GameStates.SetCurrent_State_TO(GAME_STATE.BK_INGAME_INFO);
                    isInfoOpened = true;
                }
            }
        }
        // The controller is not updated on a call that opened pause or info, so the match does not
        // advance a step on the call where time is set to 0.
        if (!isPauseOpened && !isInfoOpened && InGamecontroller.SharedInstance != null)
        {
            InGamecontroller.SharedInstance.UpdateState();
        }
    }

    /// <summary>
    /// Tournament prompt asking whether to keep the same team. YES restores the stored tournament
    /// teams and goes on to the points table or team select, and NO goes to tournament team
    /// selection.
    /// </summary>
    void Tournament_PopUp()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(132, 223, 692, 350, IMAGE_TYPE.FHC_TEX_SETTINGS_BG);
        gui.Label(160, 278, 670, 250, "Do You Want To Continue With Same TEAM ? ", 34, Color.white, TextAnchor.UpperCenter);
        // ResetBannerFlags runs on every call while the prompt is open, before either button is
        // read.
        ResetBannerFlags();

        // Keeping the same team forces batting and bowling mode, restores both team indices from
        // the tournament fields, and sets ShowTournamentTeamSelectScreen to 1.
        if (gui.Button(312, 385, 134, 70, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_SELECTED, false, null, string.Empty))
        {
            PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 1);
            Tournament_PopUp_Flag = false;
            PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);
            // Indices are assigned before GetTeamInfo so the rebuilt team info matches the
            // restored tournament teams.
            playerTeamIndex = TournamentplayerTeamIndex;
            opponentTeamIndex = TournamentOppenentTeamIndex;
            PlayerTeam = GetTeamInfo(playerTeamIndex);
            OpponentTeam = GetTeamInfo(opponentTeamIndex);
            setTournamentParameters();
           // Round indices below 3 (0, 1 and 2) go to the group points table, and any later round
           // goes to SELECT_TEAM.
           if(SharedInstance.playerTournamentRoundIndex < 3)
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
            }
            else
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);
            }
            
        }
        gui.Label(330, 395, 100, 50, "YES", 30, Color.white, TextAnchor.MiddleCenter);

        // NO sets ShowTournamentTeamSelectScreen to 0, clears the popup flag and opens tournament
        // team selection. It leaves the mode flags and team indices unchanged.
        if (gui.Button(525, 385, 134, 70, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_NOTSELECTED,
            IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_SELECTED, false, null, string.Empty))
        {
            
            PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 0);
            Tournament_PopUp_Flag = false;
            GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);
        }
        gui.Label(565, 395, 50, 50, "NO", 30, Color.white, TextAnchor.MiddleCenter);
    }
}
