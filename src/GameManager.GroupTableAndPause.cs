/*
 * Runs the tournament screens: picking the player's team, showing the group standings and moving
 * into a match, plus the ad pop-up and the in-match pause menu. Each screen method draws its
 * widgets and reads button presses in the same call, and a press mostly just switches GameStates
 * to the next screen. The standings come from GroupTable, a 4×4 grid with one row per group team
 * and win, lose, tie and points columns, which saveGroupTable and getGroupTableData copy to and
 * from PlayerPrefs. setTimeScale is the one gate for freezing and resuming game time, used by both
 * the pause menu and the ad pop-up.
 */
using UnityEngine;
using System;

public partial class GameManager : MonoBehaviour
{
    #region FHC functions

    /// <summary>
    /// Tournament team picker. The arrows step TournamentplayerTeamIndex through the team list, and
    /// Next starts a fresh tournament with the chosen team. Each arrow, Back and Next pairs a large
    /// invisible hit area with the visible image button, so a press on either one counts.
    /// </summary>
    void SelectTeamTour()
    {
        // BG
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(0, 0, 960, 41, IMAGE_TYPE.FHC_MM_HEADER_BG);

        // 'Select Your Team' BG
        gui.DrawTexture(58, 162, 841, 72, IMAGE_TYPE.FHC_TEX_TOURNAMENT_SELECT_TEAM_BG_HEAD);

        // 'TOURNAMENT'
        gui.Label(376, 182, 210, 30, "TOURNAMENT", 26, Color.white, TextAnchor.MiddleCenter);

        // Main BG
        gui.DrawTexture(58, 236, 842, 276, IMAGE_TYPE.FHC_TEX_TOURNAMENT_SELECT_TEAM_BG);

        gui.Label(370, 292, 210, 30, "Select Your Team", 24, newGameFontColor, TextAnchor.MiddleCenter);

        // Team Slider Textfield
        gui.DrawTexture(334, 340, 282, 61, IMAGE_TYPE.FHC_TEX_SETTINGS_OPTION_1_BG);
        // The empty-string concatenation turns the TeamNames entry into the text the label shows.
        gui.Label(338, 350, 276, 40, "" + TeamNames[TournamentplayerTeamIndex], 32, Color.white, TextAnchor.MiddleCenter);

        //Left Arrow
        if (gui.Button(233, 322, 95, 95, "", GUIStyle.none) || gui.Button(292, 350, 32, 40, IMAGE_TYPE.FHC_BTN_SETTINGS_OPTION_1_LEFT_NORMAL, IMAGE_TYPE.FHC_BTN_SETTINGS_OPTION_1_LEFT_ACTIVE))
        {
            // Wraps from the first team to the last, so eight teams (0..7) are assumed here and in
            // TeamNames.
            if (TournamentplayerTeamIndex == 0)
            {
                // Stepping back from 0 wraps around to 7.
                TournamentplayerTeamIndex = 7;
            }
            else
            {
                TournamentplayerTeamIndex -= 1;
            }
        }

        // Right Arror
        if (gui.Button(626, 322, 95, 95, "", GUIStyle.none) || gui.Button(628, 350, 32, 40, IMAGE_TYPE.FHC_BTN_SETTINGS_OPTION_1_RIGHT_NORMAL, IMAGE_TYPE.FHC_BTN_SETTINGS_OPTION_1_RIGHT_ACTIVE))
        {
            // Stepping forward from 7 wraps around to 0, the mirror of the left arrow.
            if (TournamentplayerTeamIndex == 7)
            {
                TournamentplayerTeamIndex = 0;
            }
            else
            {
                TournamentplayerTeamIndex += 1;
            }
        }

        // Footer
        gui.DrawTexture(0, 589, 960, 51, IMAGE_TYPE.FHC_MM_FOOTER_BG);

        // Back Button
        if (gui.Button(0, 572, 100, 65, "", GUIStyle.none) || gui.Button(14, 591, 48, 39, IMAGE_TYPE.FHC_BTN_COMMON_BACK_NORMAL, IMAGE_TYPE.FHC_BTN_COMMON_BACK_ACTIVE))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
        }

        // Next Button
        if (gui.Button(860, 572, 100, 65, "", GUIStyle.none) || gui.Button(905, 591, 48, 39, IMAGE_TYPE.FHC_BTN_COMMON_NEXT_NORMAL, IMAGE_TYPE.FHC_BTN_COMMON_NEXT_ACTIVE))
        {
            // resetTournament must run before the flag and parameters below are set, so the new
            // tournament starts from cleared state.
            resetTournament();
            isPlayingTournament = true;

            // Unlock semifinal
            if (Store.SharedInstance.isUnLock(STORE.JUMP_TO_SEMIFINAL))
            {
                // With the semifinal jump unlocked, the group stage is skipped and play goes
                // straight to team selection. The jump setup runs before setTournamentParameters,
                // so the parameters are built from the jumped round.
                setJumpToSemiFinal_From_Menu();

                setTournamentParameters();
                GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);
            }
            else
            {
                setTournamentParameters();

                // Without the unlock, the player first sees the group standings for the new
                // tournament.
                GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
            }
        }
    }

    /// <summary>
    /// Zeroes all 16 cells, four teams by win/lose/tie/points. It touches only memory;
    /// saveGroupTable has to run afterwards for PlayerPrefs to change.
    /// </summary>
    void ResetGroupsPointTable()
    {
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                GroupTable[i, j] = 0;
            }
        }
    }

    void saveGroupTable()
    {
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                // The key joins the row and column digits, so cell [2,3] is stored under
                // "GroupTable23". The two empty strings add nothing to the key.
                string GroupTableKey = "GroupTable" + i + "" + j + "";
                PlayerPrefs.SetInt(GroupTableKey, GroupTable[i, j]);
            }
        }
    }

    void getGroupTableData()
    {
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                string GroupTableKey = "GroupTable" + i + "" + j + "";
                // Reads back the keys written by saveGroupTable. Unity's PlayerPrefs.GetInt
                // returns 0 for a missing key, so a table that was never saved loads as all zeros.
                GroupTable[i, j] = PlayerPrefs.GetInt(GroupTableKey);
            }
        }
    }

    /// <summary>
    /// Standings screen for the player's group, Group A or Group B depending on isPlayerInGroupA.
    /// Next copies the tournament teams into the match team fields and moves on to team selection.
    /// </summary>
    void GroupsPointTable()
    {

        // BG
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(0, 0, 960, 41, IMAGE_TYPE.FHC_MM_HEADER_BG);

        // 'Select Your Team' BG
        gui.DrawTexture(58, 162, 842, 72, IMAGE_TYPE.FHC_TEX_TOURNAMENT_SELECT_TEAM_BG_HEAD);

        gui.Label(226, 182, 380, 30, "TOURNAMENT STANDINGS", 26, Color.white, TextAnchor.MiddleCenter);

        // Main BG
        gui.DrawTexture(58, 236, 842, 276, IMAGE_TYPE.FHC_TEX_TOURNAMENT_SELECT_TEAM_BG);

        // Footer
        gui.DrawTexture(0, 589, 960, 51, IMAGE_TYPE.FHC_MM_FOOTER_BG);

        if (isPlayerInGroupA)
        {

            // 'GROUP A'
            gui.Label(592, 182, 172, 30, "GROUP A", 26, newGameFontColor, TextAnchor.MiddleCenter);

            // Starts from the identity order 0..3, then swaps the player's team into row 0. If the
            // player is team 2, [0] becomes 2 and the slot IndexOf finds for "2", index 2, becomes
            // 0, giving {2,1,0,3}. The lookup needs TournamentplayerTeamIndex to be 0–3 whenever
            // this branch runs, because IndexOf returns -1 for any other value.
            int[] rowTeamIndex_GroupA = new int[4] { 0, 1, 2, 3 };
            rowTeamIndex_GroupA[0] = TournamentplayerTeamIndex; // First row is always the player team

            rowTeamIndex_GroupA["0123".IndexOf("" + TournamentplayerTeamIndex)] = 0;

            for (int i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    xPosTeam = 80;
                    yPosTeam = 190;
                }
                else if (i == 1)
                {
                    xPosTeam = 535;
                    yPosTeam = 190;
                }
                else if (i == 2)
                {
                    xPosTeam = 80;
                    yPosTeam = 398;
                }
                else if (i == 3)
                {
                    xPosTeam = 534;
                    yPosTeam = 398;
                }

                gui.Label(88, 254, 156, 20, "TEAM NAME", 18, Color.white, TextAnchor.MiddleCenter);
                gui.Label(392, 254, 156, 20, "WIN", 18, Color.white, TextAnchor.MiddleCenter);
                gui.Label(515, 254, 156, 20, "LOSE", 18, Color.white, TextAnchor.MiddleCenter);
                gui.Label(641, 254, 156, 20, "TIE", 18, Color.white, TextAnchor.MiddleCenter);
                gui.Label(753, 254, 156, 20, "POINTS", 18, Color.white, TextAnchor.MiddleCenter);

                for (int k = 0; k < 4; k++)
                {
                    // Draw Horizontal Line
                    gui.DrawTexture(93, y + k * 45 + 140, 772, 3, IMAGE_TYPE.FHC_TEX_SCOREBOARD_HORIZONTAL_LINE);

                    // Draw Vertical Lines
                    gui.DrawTexture(406, y + k * 46 + 95, 3, 79, IMAGE_TYPE.FHC_TEX_SCOREBOARD_VERTICAL_LINE);
                    gui.DrawTexture(531, y + k * 46 + 95, 3, 79, IMAGE_TYPE.FHC_TEX_SCOREBOARD_VERTICAL_LINE);
                    gui.DrawTexture(656, y + k * 46 + 95, 3, 79, IMAGE_TYPE.FHC_TEX_SCOREBOARD_VERTICAL_LINE);
                    gui.DrawTexture(781, y + k * 46 + 95, 3, 79, IMAGE_TYPE.FHC_TEX_SCOREBOARD_VERTICAL_LINE);

                    // Names come from Group_A in its own order while the figures follow
                    // rowTeamIndex_GroupA, so row k shows the name at k beside the figures of the
                    // reordered team.
                    gui.Label(115, y + k * 45 + 155, 156, 20, "" + Group_A[k], 18, Color.white, TextAnchor.MiddleLeft);

                    // The figures are read straight from GroupTable with the reordered team index
                    // as the row, so a Group A team number doubles as its table row.
                    gui.Label(460, y + k * 45 + 155, 156, 20, "" + GroupTable[rowTeamIndex_GroupA[k], 0], 18, Color.white, TextAnchor.MiddleLeft);
                    gui.Label(592, y + k * 45 + 155, 156, 20, "" + GroupTable[rowTeamIndex_GroupA[k], 1], 18, Color.white, TextAnchor.MiddleLeft);
                    gui.Label(716, y + k * 45 + 155, 156, 20, "" + GroupTable[rowTeamIndex_GroupA[k], 2], 18, Color.white, TextAnchor.MiddleLeft);
                    gui.Label(828, y + k * 45 + 155, 156, 20, "" + GroupTable[rowTeamIndex_GroupA[k], 3], 18, Color.white, TextAnchor.MiddleLeft);
                }
            }
        }
        else
        {
            // 'GROUP B'
            gui.Label(592, 182, 172, 30, "GROUP B", 26, newGameFontColor, TextAnchor.MiddleCenter);

            // Same swap as Group A, but over teams 4..7. A player of 6 gives IndexOf("6") = 2, so
            // the array becomes {6,5,4,7}. A player of 4 puts 4 into slot 0 twice and leaves
            // {4,5,6,7}.
            int[] rowTeamIndex_GroupB = new int[4] { 0, 5, 6, 7 };
            rowTeamIndex_GroupB[0] = TournamentplayerTeamIndex; // First row is always the player team

            rowTeamIndex_GroupB["4567".IndexOf("" + TournamentplayerTeamIndex)] = 4;

            // Group B team numbers 4..7 are not table rows, so each row's number is turned back
            // into a GroupTable row 0..3 below.
            int tableRow = 0;
            for (int i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    xPosTeam = 80;
                    yPosTeam = 190;
                }
                else if (i == 1)
                {
                    xPosTeam = 535;
                    yPosTeam = 190;
                }
                else if (i == 2)
                {
                    xPosTeam = 80;
                    yPosTeam = 398;
                }
                else if (i == 3)
                {
                    xPosTeam = 534;
                    yPosTeam = 398;
                }


                gui.Label(88, 254, 156, 20, "TEAM NAME", 18, Color.white, TextAnchor.MiddleCenter);
                gui.Label(392, 254, 156, 20, "WIN", 18, Color.white, TextAnchor.MiddleCenter);
                gui.Label(515, 254, 156, 20, "LOSE", 18, Color.white, TextAnchor.MiddleCenter);
                gui.Label(641, 254, 156, 20, "TIE", 18, Color.white, TextAnchor.MiddleCenter);
                gui.Label(753, 254, 156, 20, "POINTS", 18, Color.white, TextAnchor.MiddleCenter);

                for (int k = 0; k < 4; k++)
                {
                    // Draw Horizontal Line
                    gui.DrawTexture(93, y + k * 45 + 140, 772, 3, IMAGE_TYPE.FHC_TEX_SCOREBOARD_HORIZONTAL_LINE);

                    // Draw Vertical Lines
                    gui.DrawTexture(406, y + k * 46 + 95, 3, 79, IMAGE_TYPE.FHC_TEX_SCOREBOARD_VERTICAL_LINE);
                    gui.DrawTexture(531, y + k * 46 + 95, 3, 79, IMAGE_TYPE.FHC_TEX_SCOREBOARD_VERTICAL_LINE);
                    gui.DrawTexture(656, y + k * 46 + 95, 3, 79, IMAGE_TYPE.FHC_TEX_SCOREBOARD_VERTICAL_LINE);
                    gui.DrawTexture(781, y + k * 46 + 95, 3, 79, IMAGE_TYPE.FHC_TEX_SCOREBOARD_VERTICAL_LINE);

                    // Names come from Group_B in its own order while the figures follow
                    // rowTeamIndex_GroupB, as in group A.
                    gui.Label(115, y + k * 45 + 155, 156, 20, "" + Group_B[k], 18, Color.white, TextAnchor.MiddleLeft);

                    // Maps team number to table row by its position in "4567". With the {6,5,4,7}
                    // order from the example, k = 0 reads GroupTable row 2.
                    tableRow = "4567".IndexOf("" + rowTeamIndex_GroupB[k]);

                    // Columns 0–3 hold win, lose, tie and points, matching the header labels drawn
                    // above.
                    gui.Label(460, y + k * 45 + 155, 156, 20, "" + GroupTable[tableRow, 0], 18, Color.white, TextAnchor.MiddleLeft);
                    gui.Label(592, y + k * 45 + 155, 156, 20, "" + GroupTable[tableRow, 1], 18, Color.white, TextAnchor.MiddleLeft);
                    gui.Label(716, y + k * 45 + 155, 156, 20, "" + GroupTable[tableRow, 2], 18, Color.white, TextAnchor.MiddleLeft);
                    gui.Label(828, y + k * 45 + 155, 156, 20, "" + GroupTable[tableRow, 3], 18, Color.white, TextAnchor.MiddleLeft);
                }
            }
        }

        // Back
        if (playerTournamentRoundIndex == 0)
        {
            // Back is offered only while playerTournamentRoundIndex is 0, so once the first round
            // is passed the player can only go forward.
            if (gui.Button(0, 572, 100, 65, "", GUIStyle.none) || gui.Button(14, 591, 48, 39, IMAGE_TYPE.FHC_BTN_COMMON_BACK_NORMAL, IMAGE_TYPE.FHC_BTN_COMMON_BACK_ACTIVE))
            {
                // Button presses are ignored while a scene load is still under way, so the state
                // cannot change twice during one load.
                if (!Application.isLoadingLevel)
                {

                    isPlayingTournament = false;
                    // Because they had legacy issues and wasn't fair on player go back to single match
                    BetIndex = 0;
                    // Clears the saved tournament selection together with the in-memory flag, so
                    // later matches are set up as single matches.
                    PlayerPrefs.SetInt("TournamentSelected", 0);

                    // A stored value of 0, which is also what a missing key reads as, returns to
                    // the team picker. Any other value goes to the main menu and reloads the
                    // "MainMenu" scene.
                    if (PlayerPrefs.GetInt("ShowTournamentTeamSelectScreen") == 0)
                    {
                        GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);
                    }
                    else
                    {
                        GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
                        Application.LoadLevel("MainMenu");
                    }

                }
            }
        }

        // Next
        if (gui.Button(860, 572, 100, 65, "", GUIStyle.none) || gui.Button(905, 591, 48, 39, IMAGE_TYPE.FHC_BTN_COMMON_NEXT_NORMAL, IMAGE_TYPE.FHC_BTN_COMMON_NEXT_ACTIVE))
        {
            // Marked as tournament mode
            if (!Application.isLoadingLevel)
            {

                // Puts the match in full batting-and-bowling mode by clearing the batting-only and
                // bowling-only prefs and setting the combined one.
                isPlayingTournament = true;

                PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
                PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
                PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);

                // The match setup reads playerTeamIndex and opponentTeamIndex, so the tournament
                // choices are copied into them before GetTeamInfo builds the two team objects.
                playerTeamIndex = TournamentplayerTeamIndex;
                opponentTeamIndex = TournamentOppenentTeamIndex;

                PlayerTeam = GetTeamInfo(playerTeamIndex);
                OpponentTeam = GetTeamInfo(opponentTeamIndex);

                setTournamentParameters();

                // Setting this flag makes the block at the end of this method draw the tournament
                // pop-up, but only while the previous state is BK_MAIN_MENU.
                Tournament_PopUp_Flag = true;

                //Change to Select Team Screen
                GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);


            }

        }
        // Tournament Screen
        if (Tournament_PopUp_Flag)
        {
            // Tournament_PopUp is drawn only when this screen was entered from the main menu;
            // arriving from any other state leaves the flag set without showing anything.
            if (GameStates.previousState == GAME_STATE.BK_MAIN_MENU)
            {
                Tournament_PopUp();
            }
        }
    }

    /// <summary>
    /// Sets both Unity's Time.timeScale and the TimeScale field to Value, keeping the two the same.
    /// With no InGamecontroller, or while isLaftShot is true, it does nothing, so calls from
    /// outside a match or during that shot neither freeze nor resume time.
    /// </summary>
    public void setTimeScale(float Value)
    {
        if (InGamecontroller.SharedInstance != null)
        {

            if (!InGamecontroller.SharedInstance.isLaftShot)
            {
                Time.timeScale = Value;
                TimeScale = Value;
            }
        }
    }

    /// <summary>
    /// Full-screen ad pop-up. It freezes time each time it is drawn. Both the download button and
    /// the close button resume time and, inside a match, send the game to the bowler select screen.
    /// </summary>
    public void GameDownload_PopUp()
    {
        // Because this runs on every draw, time stays frozen for as long as the pop-up is showing.
        setTimeScale(0);

        // BG
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);

        // Main BG
        gui.DrawTexture(135, 145, 673, 445, IMAGE_TYPE.FHC_TEX_SETTINGS_BG);

        // Commercial Image
        gui.DrawTexture(215, 182, 512, 256, IMAGE_TYPE.FHC_TEX_COMMERCIAL_IMAGE_BROWSER + tempIndex);

        // Download Now BG
        if (gui.Button(347, 425, 259, 120, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_SELECTED))
        {
            // Time is resumed before the external URL is opened, so the match is not left frozen
            // when the player comes back.
            setTimeScale(1);
            Application.OpenURL("https://offers.example/click?pid=12&offer_id=1961");

            // The global state and the in-game controller's state both switch to the bowler select
            // screen. Without an in-game controller the state does not change, and the pop-up
            // stays up.
            if (InGamecontroller.SharedInstance != null)
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
                InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BOWLER_SELECT_SCREEN);
            }
        }

        // Text
        gui.Label(375, 450, 204, 75, "Download Now", 30, Color.white, TextAnchor.MiddleCenter);

        // Close BTN
        if (gui.Button(755, 100, 100, 100, "", GUIStyle.none) || gui.Button(780, 125, 48, 48, IMAGE_TYPE.FHC_BTN_SETTINGS_CLOSE_NORMAL, IMAGE_TYPE.FHC_BTN_SETTINGS_CLOSE_ACTIVE))
        {
            // Closing does the same as downloading, minus opening the URL.
            setTimeScale(1);
            if (InGamecontroller.SharedInstance != null)
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
                InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BOWLER_SELECT_SCREEN);
            }

        }
    }

    /// <summary>
    /// In-match pause screen. Every draw freezes time and pauses the crowd sound, and only Close
    /// resumes both. The other buttons switch to Scoreboard, Help, Store, Settings or a main-menu
    /// exit state.
    /// </summary>
    void PauseMenu()
    {
        // Through setTimeScale, so the freeze applies only when an InGamecontroller exists and
        // isLaftShot is false.
        setTimeScale(0);
        // Stop the crowd sound
        MySound.SharedInstance.PauseSound();

        // BG
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);

        // Header
        gui.DrawTexture(0, 0, 960, 61, IMAGE_TYPE.FHC_MM_HEADER_BG);

        // Footer
        gui.DrawTexture(0, 589, 960, 51, IMAGE_TYPE.FHC_MM_FOOTER_BG);

        // Main BG
        gui.DrawTexture(138, 83, 671, 63, IMAGE_TYPE.FHC_MM_HEADER_BG);

        // Main BG
        gui.DrawTexture(135, 145, 673, 445, IMAGE_TYPE.FHC_TEX_SETTINGS_BG);

        // 'Paused'
        gui.Label(419, 169, 300, 300, "PAUSED", 30, Color.white);

        // GetTeamDetails is called right before the team names and flags are drawn from
        // playerTeamIndex and opponentTeamIndex.
        gui.DrawTexture(418, 212, 120, 4, IMAGE_TYPE.FHC_TEX_PAUSE_BG_LINE);

        // Team Name
        GetTeamDetails();
        gui.Label(265, 92, 400, 45, "" + TeamNames[playerTeamIndex], 20, Color.white, TextAnchor.MiddleCenter);
        // The flag image is found by adding the team index to FHC_COMMON_FLAG_GRLA, so the flag
        // entries must sit in IMAGE_TYPE in the same order as the team indices.
        gui.DrawTexture(230, 82, 100, 63, IMAGE_TYPE.FHC_COMMON_FLAG_GRLA + playerTeamIndex);

        gui.Label(465, 90, 99, 68, "Vs", 35, Color.white);
        gui.Label(455, 103, 250, 25, "" + TeamNames[opponentTeamIndex], 20, Color.white, TextAnchor.MiddleCenter);
        gui.DrawTexture(640, 82, 100, 63, IMAGE_TYPE.FHC_COMMON_FLAG_GRLA + opponentTeamIndex);

        // Settings Button
        if (gui.Button(0, 0, 193, 58, IMAGE_TYPE.FHC_BTN_MM_SETTINGS_NORMAL, IMAGE_TYPE.FHC_BTN_MM_SETTINGS_ACTIVE))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.SETTINGS);
        }

        // Close BTN
        if (gui.Button(759, 108, 94, 78, "", GUIStyle.none) || gui.Button(775, 114, 65, 66, IMAGE_TYPE.FHC_BTN_SETTINGS_CLOSE_NORMAL, IMAGE_TYPE.FHC_BTN_SETTINGS_CLOSE_ACTIVE))
        {
            // Tap control
            TapControl.SharedInstance.StopAllCoroutines();
            // Stops every coroutine on TapControl and clears checkTap, so taps from before the
            // pause are not handled when play resumes. Scoreboard and Main Menu do the same before
            // leaving.
            TapControl.SharedInstance.checkTap = false;

            // Time resumes first; the crowd sound is resumed only if the saved soundON pref is 1.
            setTimeScale(1);

            // Only resume sound if it's ON
            if (PlayerPrefs.GetInt("soundON") == 1)
            {
                MySound.SharedInstance.ResumeSound();
            }

            // Just to make sure the ingame sceen is playing
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
            // Restarts the in-game crowd music on the in-game controller's transform and sets the
            // volume to 0.2.
            MySound.playSound(SOUND_CLIP.INGAME_CROWD_MUSIC, InGamecontroller.SharedInstance.transform, true);
            MySound.setVolume(0.2f);

            // Scrolls the leaderboard back to the top, so it opens there the next time it is
            // shown.
            scrollPosition_leaderboard = new Vector2(0, 0);
        }

        // Score Board
        if (gui.Button(210, 236, 261, 83, IMAGE_TYPE.FHC_BTN_COMMON_NORMAL, IMAGE_TYPE.FHC_BTN_COMMON_ACTIVE))
        {
            // Tap control
            TapControl.SharedInstance.StopAllCoroutines();
            TapControl.SharedInstance.checkTap = false;

            GameStates.SetCurrent_State_TO(GAME_STATE.SCORE_BOARD);
        }
        gui.Label(190, 254, 300, 50, "SCOREBOARD", 28, Color.white, TextAnchor.MiddleCenter);

        // Leaderboard BTN
        if (gui.Button(210, 327, 261, 83, IMAGE_TYPE.FHC_BTN_COMMON_NORMAL, IMAGE_TYPE.FHC_BTN_COMMON_ACTIVE))
        {
        }
        gui.Label(190, 344, 300, 50, "LEADERBOARD", 28, Color.white, TextAnchor.MiddleCenter);

        // ACHIEVEMENTS BTN
        if (gui.Button(210, 414, 261, 83, IMAGE_TYPE.FHC_BTN_COMMON_NORMAL, IMAGE_TYPE.FHC_BTN_COMMON_ACTIVE))
        {
        }
        gui.Label(190, 432, 300, 50, "ACHIEVEMENTS", 28, Color.white, TextAnchor.MiddleCenter);

        //---------------------- Right
        // Help BTN
        if (gui.Button(502, 235, 261, 83, IMAGE_TYPE.FHC_BTN_COMMON_NORMAL, IMAGE_TYPE.FHC_BTN_COMMON_ACTIVE))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
            // Opens Help on its batting tab.
            Help_batting_Tab = true;
        }
        gui.Label(482, 254, 300, 50, "HELP", 28, Color.white, TextAnchor.MiddleCenter);

        // STORE
        if (gui.Button(502, 326, 261, 83, IMAGE_TYPE.FHC_BTN_COMMON_NORMAL, IMAGE_TYPE.FHC_BTN_COMMON_ACTIVE))
        {
            // Opens the Store on its buy-coins tab.
            Store_Buy_Coins_Tab = true;

            GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
        }
        gui.Label(482, 344, 300, 50, "STORE", 28, Color.white, TextAnchor.MiddleCenter);

        // MAIN MENU
        if (gui.Button(502, 413, 261, 83, IMAGE_TYPE.FHC_BTN_COMMON_NORMAL, IMAGE_TYPE.FHC_BTN_COMMON_ACTIVE) || gui.isBackKeyPressed)
        {
            // Tap control
            TapControl.SharedInstance.StopAllCoroutines();
            TapControl.SharedInstance.checkTap = false;

            // The back key also triggers this button. The flag is cleared here so the same key
            // press is not handled again by the next screen.
            gui.isBackKeyPressed = false;

            // Goes to PAUSE_TO_MAIN_MENU, not straight to the main menu. Time is not resumed here.
            GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_TO_MAIN_MENU);
        }

        gui.Label(482, 432, 300, 50, "MAIN MENU", 28, Color.white, TextAnchor.MiddleCenter);
    }

    /// <summary>
    /// Zeroes the runs and balls faced for both the batsman and the runner. It does nothing when
    /// BatsmanObject is null.
    /// </summary>
    void ResetInGamePlayerDetails()
    {
        if (BatsmanScript.SharedInstance.BatsmanObject != null)
        {
            BatsmanScript.SharedInstance.BatsmanObject.BatsmanRuns = 0;	// Batsman score
            BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed = 0;	// number of balls he played
            BatsmanScript.SharedInstance.RunnerObject.BallsPlayed = 0;	// number of balls runner played
            BatsmanScript.SharedInstance.RunnerObject.BatsmanRuns = 0;	// Runner score
        }
    }

    #endregion

}
