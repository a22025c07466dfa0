/*
 * Immediate-mode GUI handlers for the in-game states of a cricket match. Each one draws its screen
 * through gui and moves the match on with setCurrentInGameStateTo or
 * GameStates.SetCurrent_State_TO when a tap or button fires. showPitch waits for a tap in the play
 * area before entering SET_GAMEPLAY, setGamePlay then picks the first bowling input state, and the
 * set* wrappers hand that input to BallIndicatorScript. Between deliveries, the cheer,
 * disappointment, exit and entering screens each wait for a Next button and chain to the batsman
 * or bowler selection screens. Fun mode has its own help, tutorial and result popups; resetFunMode
 * sets GameManager's time scale to 0, and leaving these popups sets it back to 1. State is shared
 * through fields of this partial class, GameManager.SharedInstance and PlayerPrefs keys.
 */
using UnityEngine;

public partial class InGamecontroller : MonoBehaviour
{
    /// <summary>
    /// Pitch-view handler that waits for the player's go-ahead tap, draws the side buttons, and
    /// keeps crowd music playing, unless the instruction popup is up or the camera animation is
    /// still running.
    /// </summary>
    public void showPitch()
    {
        // Clears the ball trail and any leftover effect before the next delivery is set up.
        Ball_Trail.SetActive(false);
        Effects.SharedInstance.DisplayEffect(EFFECTS.NONE);
        if (!isShowInstructionPopUp && !(Camera.main.GetComponent<Animation>().isPlaying))
        {
            // Counts calls made while the pitch is idle, so a tap is only accepted from the sixth
            // call onward. This keeps the tap that opened this state from also starting play.
            waittoTap++;

            if (waittoTap > 5)
            {
                // Set by the first block so the second block does not handle the same tap again in
                // this call.
                bool isTapHandled = false;
                // Covers the bowling side outside fun mode, and skips taps on the rectangle tested
                // here.
                if (!GameManager.SharedInstance.isFunMode && !(isPlayerBatting) && !(gui.Contains(700, 581, 250, 52)))
                {
                    // In the editor the tap counts on mouse-down; on a device it counts on
                    // release.
                    if (Application.isEditor ? Input.GetMouseButtonDown(0) : Input.GetMouseButtonUp(0))
                    {
                        if (GameManager.SharedInstance.moveOut == -1)
                        {
                            // Ignores taps that land on any of these HUD rectangles, or that come
                            // while the camera animates or in-game settings are open.
                            if (!gui.Contains(0, 20, 100, 100) && !gui.Contains(768, 403, 110, 130) && !(gui.Contains(785, 550, 350, 100)) && !gui.Contains(0, 0, 150, 150) && !gui.Contains(893, 533, 150, 150) && !gui.Contains(10, 228, 83, 66) && !gui.Contains(135, 575, 100, 100) && !gui.Contains(0, 575, 130, 100) && !gui.Contains(621, 532, 258, 69) && !gui.Contains(26, 20, 41, 41) && !gui.Contains(122, 27, 26, 31) && !(Camera.main.GetComponent<Animation>().isPlaying) && !isInGameSettingON)
                            {
                                if (!CoroutineCalled)
                                {
                                    // Marked handled even when the tap is outside the three
                                    // play-area rectangles below. Any tap that passes the
                                    // exclusions therefore blocks the second block in this call.
                                    isTapHandled = true;
                                    // Only taps inside one of these three rectangles start the
                                    // delivery.
                                    if (gui.Contains(180, 278, 782, 560) || gui.Contains(179, 152, 650, 126) || gui.Contains(179, 0, 782, 154)) 
                                    {
                                        // Enters SET_GAMEPLAY, then saves game and match data so a
                                        // resumed match starts from this point.
                                        setCurrentInGameStateTo(INGAME_STATES.SET_GAMEPLAY);
                                        moveUpRunRate();
                                        GameManager.SharedInstance.SaveInGameData();
                                        SaveIngameMatchPrefs();
                                        GameManager.SharedInstance.isShow_Ipl_LiveScore = false;
                                    }

                                }
                            }
                        }
                    }
                }

                // Reached when the first block did not claim the tap, for example while the player
                // is batting. Here the tap must fall in the play area.
                if (!isTapHandled && !GameManager.SharedInstance.isFunMode)
                {
                    if ((Application.isEditor ? Input.GetMouseButtonDown(0) : Input.GetMouseButtonUp(0)) && (gui.Contains(180, 278, 782, 560) || gui.Contains(179, 152, 650, 126) || gui.Contains(179, 0, 782, 154)))
                    {
                        if (GameManager.SharedInstance.moveOut == -1 && !(Camera.main.GetComponent<Animation>().isPlaying))
                        {
                            if (!CoroutineCalled)
                            {
                                setCurrentInGameStateTo(INGAME_STATES.SET_GAMEPLAY);
                                moveUpRunRate();

                                // Resets the shot-input timing and shows the loft button. The
                                // stroke button is shown only in joystick mode.
                                waitforsometime = 0;
                                showLaftButton = true;
                                if (GameManager.SharedInstance.isJoyStickMode)
                                {
                                    showStrokeButton = true;
                                }
                                else
                                {
                                    showStrokeButton = false;
                                }
                                // Saves the same data as the first block so both tap paths leave
                                // identical stored state.
                                GameManager.SharedInstance.SaveInGameData();
                                SaveIngameMatchPrefs();
                                GameManager.SharedInstance.isShow_Ipl_LiveScore = false;
                            }
                        }
                    }
                }

            }

            if (!(Camera.main.GetComponent<Animation>().isPlaying))
            {
                // Drawn only when the "Q" DataPrefix is stored. Its click result is not acted on
                // here.
                if (PlayerPrefs.GetString("DataPrefix") == "Q")
                {
                    if (gui.Button(852, 169, 88, 88, IMAGE_TYPE.Bk_Btn_Ingame_FreeCoins_Normal, IMAGE_TYPE.Bk_Btn_Ingame_FreeCoins_Normal, false, null, string.Empty))
                    {
                    }
                }

                if (!isStartPlayingFunMode || !GameManager.SharedInstance.isFunMode)
                {
                    // The tap-when-ready image is drawn only while the state is still SHOW_PITCH,
                    // and not once fun-mode play has started.
                    if (currentState == INGAME_STATES.SHOW_PITCH)
                    {
                        gui.DrawTexture(852, 305, 88, 88, IMAGE_TYPE.Bk_Btn_Ingame_TapWhenReady_Normal);
                    }
                }

                if (!showBattingtutorial || !showBowlingTutorial)
                {

                    // In fun mode any mouse-down outside these rectangles starts play by setting
                    // isStartPlayingFunMode, with no SET_GAMEPLAY transition from here.
                    if (GameManager.SharedInstance.isFunMode && Input.GetMouseButtonDown(0))
                    {
                        if (!gui.Contains(200, 307, 110, 57) && !gui.Contains(200, 228, 83, 66) && !gui.Contains(0, 0, 150, 150) && !gui.Contains(893, 533, 150, 150) && !gui.Contains(10, 228, 83, 66) && !gui.Contains(496, 155, 317, 57) && !(Camera.main.GetComponent<Animation>().isPlaying))
                        {
                            isStartPlayingFunMode = true;
                            GameManager.SharedInstance.SaveInGameData();
                            SaveIngameMatchPrefs();
                            GameManager.SharedInstance.isShow_Ipl_LiveScore = false;
                        }
                    }

                }
            }
            // Called on every pass through the idle pitch branch, keeping crowd music at volume
            // 0.2.
            MySound.playSound(SOUND_CLIP.INGAME_CROWD_MUSIC, transform, true);
            MySound.setVolume(0.2f);
        }

        // The popup is drawn even though the block above was skipped. Closing it is what lets the
        // tap logic run again.
        if (isShowInstructionPopUp)
        {
            showControlSelectionPopUp();
        }
    }

    /// <summary>
    /// Draws the objectives popup for the current mode, reading objective text from GameManager
    /// arrays indexed by the current story or challenge counters.
    /// </summary>
    void showControlSelectionPopUp()
    {
        gui.DrawTexture(168, 108, 574, 370, IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);

        // The "S" prefix shows two story objectives indexed by StoryCount.
        if (PlayerPrefs.GetString("DataPrefix") == "S")
        {

            gui.Label(405, 190, 340, 48, "Objective 1", 22, Color.yellow, TextAnchor.MiddleLeft);
            gui.Label(310, 234, 340, 48, "" + GameManager.SharedInstance.PrimaryObj[GameManager.SharedInstance.StoryCount], 22, Color.white, TextAnchor.MiddleLeft);
            gui.Label(405, 285, 340, 53, "Objective 2", 22, Color.yellow, TextAnchor.MiddleLeft);
            gui.Label(310, 338, 340, 53, "" + GameManager.SharedInstance.SecondaryObj[GameManager.SharedInstance.StoryCount], 22, Color.white, TextAnchor.MiddleLeft);
        }
        else
        if (PlayerPrefs.GetString("DataPrefix") == "C")
        {
            // With the "C" prefix, the stored isPlayerBatting flag picks batting challenges (two
            // objectives) or bowling challenges (one objective, in a taller label).
            if (PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 1)
            {
                gui.Label(405, 190, 340, 48, "Objective 1", 22, Color.yellow, TextAnchor.MiddleLeft);
                gui.Label(310, 234, 340, 48, "" + GameManager.SharedInstance.ChallengeMode_Batting_PrimaryObjective[GameManager.SharedInstance.Batting_Challenges_Count], 22, Color.white, TextAnchor.MiddleLeft);
                gui.Label(405, 285, 340, 53, "Objective 2", 22, Color.yellow, TextAnchor.MiddleLeft);
                gui.Label(310, 338, 340, 53, "" + GameManager.SharedInstance.ChallengeMode_Batting_SecondaryObjective[GameManager.SharedInstance.Batting_Challenges_Count], 22, Color.white, TextAnchor.MiddleLeft);
            }
            else
            {
                gui.Label(405, 190, 340, 48, "Objective 1", 22, Color.yellow, TextAnchor.MiddleLeft);
                gui.Label(310, 234, 340, 73, "" + GameManager.SharedInstance.ChallengeMode_Bowling_ChallengeObjective[GameManager.SharedInstance.Bowling_Challenges_Count], 22, Color.white, TextAnchor.MiddleLeft);

            }

        }

        if (gui.Button(655, 120, 60, 60, IMAGE_TYPE.Bk_Tex_Ingame_Instruction_Close_Btn_Normal, IMAGE_TYPE.Bk_Tex_Ingame_Instruction_Close_Btn_Normal, false, null, ""))
        {
            // Clearing this flag ends the popup; showPitch then stops calling this method and
            // resumes its tap handling.
            isShowInstructionPopUp = false;
        }
    }

    /// <summary>
    /// Slides a banner plate out and back. Each call adds 3 to PlateOffset1 until it passes
    /// PlateMovement1, then holds 5 seconds, then subtracts 3 per call.
    /// </summary>
    public void moveBannerForQuickChallenge_move()
    {


        // For example, with PlateMovement1 at 90 the offset climbs 0, 3, …, 90, 93. The next call
        // sees 93 > 90 and flips to reverse.
        if (PlateOffset1 <= PlateMovement1 && !reverse1)
        {
            PlateOffset1 += 3;
        }
        else if (!reverse1)
        {
            reverse1 = true;

            // StartTime marks the start of the 5-second hold. The check below runs in the same
            // call but sees 0 seconds elapsed, so nothing is subtracted yet.
            StartTime = Time.time;
        }





        // The offset keeps falling while it is at least 0, so it stops at or just below 0. From 93
        // it goes 90, …, 0, -3.
        if (reverse1 && PlateOffset1 >= 0 && (Time.time - StartTime >= 5))
        {


            PlateOffset1 -= 3;
        }
        else if (reverse1 && PlateOffset1 <= 0 && isObjectiveAchieved)
        {
            // The plate resets to 0, ready to slide out again, only once isObjectiveAchieved is
            // set. Until then it stays at its last offset below or at 0.
            isObjectiveAchieved = false;

            reverse1 = false;
            PlateOffset1 = 0;
        }
    }

    /// <summary>
    /// After a shot, shows the cancel/take-run toggle for a human batsman, or starts the AI batsman
    /// running when the AI decides to run.
    /// </summary>
    public void readyToPlay()
    {
        readytoplayflag = true;
        // The run toggle is offered only outside fun mode, while the ball has not reached the
        // keeper, RunningRuns is at most 3 and the vampire power is off.
        if (!GameManager.SharedInstance.isFunMode && takeRunDecision && isPlayerBatting && !(BallScript.SharedInstance.isBallAtWicketKeeper) && BatsmanScript.SharedInstance.RunningRuns <= 3 && !(use_Power_VampireBatsMan))
        {
            // Hides the loft and stroke buttons so the run toggle has the screen to itself.
            showLaftButton = false;
            showStrokeButton = false;
            if (!Batsman_Slow_Animation.is_BatsmanSlow_Animation_Playing)
            {
                if (GameManager.SharedInstance.isButtonMode)
                {
                    // Both buttons share one rectangle. toggleRunButton picks which one is drawn:
                    // false offers Cancel Run, true offers Take Run.
                    if (!SharedInstance.isLaftShot && !toggleRunButton && gui.Button(852, 305, 88, 88, IMAGE_TYPE.Bk_Btn_Ingame_CancelRun_Normal, IMAGE_TYPE.Bk_Btn_Ingame_CancelRun_Active,false,null,string.Empty))
                    {

                        BatsmanScript.SharedInstance.setCurrentStateTo(BATSMAN_STATES.CANCEL_RUN);
                        toggleRunButton = true;
                    }

                    if (!SharedInstance.isLaftShot && toggleRunButton && gui.Button(852, 305, 88, 88, IMAGE_TYPE.Bk_Btn_Ingame_TakeRun_Normal, IMAGE_TYPE.Bk_Btn_Ingame_TakeRun_Active, false, null,string.Empty))
                    {

                        BatsmanScript.SharedInstance.setCurrentStateTo(BATSMAN_STATES.RUN);
                        toggleRunButton = false;
                    }
                }
                else
                {
                    if (!SharedInstance.isLaftShot && !toggleRunButton && gui.Button(852, 305, 88, 88, IMAGE_TYPE.Bk_Btn_Ingame_CancelRun_Normal, IMAGE_TYPE.Bk_Btn_Ingame_CancelRun_Active, false, null, string.Empty))
                    {

                        BatsmanScript.SharedInstance.setCurrentStateTo(BATSMAN_STATES.CANCEL_RUN);
                        toggleRunButton = true;
                    }

                    if (!SharedInstance.isLaftShot && toggleRunButton && gui.Button(852, 305, 88, 88, IMAGE_TYPE.Bk_Btn_Ingame_TakeRun_Normal, IMAGE_TYPE.Bk_Btn_Ingame_TakeRun_Active, false, null, string.Empty))
                    {

                        BatsmanScript.SharedInstance.setCurrentStateTo(BATSMAN_STATES.RUN);
                        toggleRunButton = false;
                    }
                }
            }
        }
        else if (AIRunDecision && !isPlayerBatting && BatsmanScript.SharedInstance.insideCrease && BatsmanScript.SharedInstance.isBatsmanAtCreaseEndLine && !(BallScript.SharedInstance.isBallInFielderHand))
        {
            // The AI batsman sets off only when inside the crease at the crease end line and the
            // ball is not in a fielder's hand.
            BatsmanScript.SharedInstance.setCurrentStateTo(BATSMAN_STATES.RUN);
        }
    }

    public void setGamePlay()
    {
        // Auto bowling in the "S" or "C" prefixes skips the ball cursor and starts at spin
        // direction. Every other case starts with the ball cursor.
        if (GameManager.SharedInstance.isAutoBowling && (PlayerPrefs.GetString("DataPrefix") == "S" || PlayerPrefs.GetString("DataPrefix") == "C"))
        {
            setCurrentInGameStateTo(INGAME_STATES.SET_SPIN_DIR);
        }
        else
        {
            setCurrentInGameStateTo(INGAME_STATES.SET_BALL_CURSOR);
        }

        // Fun mode also saves match prefs and clears the effect here, because it does not go
        // through showPitch's save on tap.
        if (GameManager.SharedInstance.isFunMode)
        {
            SaveIngameMatchPrefs();
            Effects.SharedInstance.DisplayEffect(EFFECTS.NONE);
        }
    }

    /// <summary>
    /// The next three wrappers hand the current bowling input step to BallIndicatorScript.
    /// </summary>
    public void setBallCursor()
    {
        BallIndicatorScript.SharedInstance.setBallCursor();
    }

    public void setBowlingSpeed()
    {
        BallIndicatorScript.SharedInstance.setBowlingSpeed();
    }

    public void setSpinDirection()
    {
        BallIndicatorScript.SharedInstance.SetSpinDirection();
    }

    public void startBowling()
    {
        // Sound is resumed only when the soundON pref is exactly 1.
        if (PlayerPrefs.GetInt("soundON") == 1)
        {
            MySound.SharedInstance.ResumeSound();
        }
    }

    public void SetFunMode()
    {
    }

    /// <summary>
    /// End-of-round fun-mode popup that freezes play with time scale 0. It shows this round against
    /// the old figures and asks whether to try again.
    /// </summary>
    public void resetFunMode()
    {

        GameManager.SharedInstance.setTimeScale(0);
        Effects.SharedInstance.DisplayEffect(EFFECTS.NONE);

        // While facebookpostflag is set, the high-score panel in the else branch is shown first.
        // Every button there clears the flag, so the next call shows this try-again panel.
        if (!facebookpostflag)
        {
            gui.DrawTexture(74f, 20f, 814f, 525f, IMAGE_TYPE.TEXT_HITPLAY_BG);
            gui.DrawTexture(144f, 225f, 670f, 72f, IMAGE_TYPE.TEX_HITPLAY_BACKSTRIP);
            // Counts of 1 or less get the singular word, so 0 runs in 6 balls reads " 0 RUN IN 6
            // BALLS ".
            gui.Label(92f, 100f, 806f, 50f, " " + CurrentMatchRuns + (CurrentMatchRuns <= 1 ? " RUN IN " : " RUNS IN ") + no_FunBallsPlayed + (no_FunBallsPlayed <= 1 ? " BALL " : " BALLS "), 28, fumModeColor, TextAnchor.MiddleCenter);
            gui.Label(250f, 225f, 250f, 80f, "" + no_oldMatchRuns + (no_oldMatchRuns <= 1 ? " RUN " : " RUNS "), 28, Color.white, TextAnchor.MiddleCenter);
            gui.Label(440f, 225f, 250f, 80f, "" + no_oldFunBallPlayed + (no_oldFunBallPlayed <= 1 ? " BALL " : " BALLS "), 28, Color.white, TextAnchor.MiddleCenter);
            gui.Label(240f, 290f, 500f, 100f, "You Can Do Much Better", 26, Color.white, TextAnchor.MiddleCenter);
            gui.Label(240f, 340f, 500f, 100f, "Try Again ?", 26, Color.white, TextAnchor.MiddleCenter);
            if (gui.Button(291f, 405f, 152f, 68f, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_ACTIVE, false, null, ""))
            {
                // Both answers restore time scale 1, add this round's runs to Total_Runs, persist
                // the total and call SetGameLevel before going their separate ways.
                GameManager.SharedInstance.setTimeScale(1);
                GameManager.SharedInstance.Total_Runs += CurrentMatchRuns;
                PlayerPrefs.SetInt("Total_Runs", GameManager.SharedInstance.Total_Runs);
                GameManager.SharedInstance.SetGameLevel();
                no_FunBallsPlayed = 0;
                CurrentMatchRuns = 0;
                // Zeroes the stored run and ball counts as well as the fields, so a reload starts
                // the new round at zero.
                PlayerPrefs.SetInt("FunModeCurrentMatchRunsSET", 0);
                PlayerPrefs.SetInt("no_FunBallsPlayedSET", 0);
                // The out flag is cleared under a DataPrefix-based key when GroupNormal is 1, and
                // under a fixed key otherwise.
                if (PlayerPrefs.GetInt("GroupNormal") == 1)
                {

                    PlayerPrefs.SetInt(DataPrefix + "isBatsManOutSET", 0);

                }
                else
                {

                    PlayerPrefs.SetInt("WisBatsManOutSET", 0);
                }
                // Yes restarts fun mode through SET_FUN_MODE.
                setCurrentInGameStateTo(INGAME_STATES.SET_FUN_MODE);
            }
            if (gui.Button(535f, 405f, 151f, 68f, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false, null, ""))
            {
                GameManager.SharedInstance.setTimeScale(1);
                GameManager.SharedInstance.Total_Runs += CurrentMatchRuns;
                PlayerPrefs.SetInt("Total_Runs", GameManager.SharedInstance.Total_Runs);
                GameManager.SharedInstance.SetGameLevel();
                // No leaves fun mode entirely: it clears the save-popup pref and both mode flags,
                // then goes to the main menu and marks the in-game state MATCH_END.
                PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 0);
                GameManager.SharedInstance.isFunMode = false;
                GameManager.SharedInstance.IngameFlag = false;
                no_FunBallsPlayed = 0;
                CurrentMatchRuns = 0;
                if (PlayerPrefs.GetInt("GroupNormal") == 1)
                {

                    PlayerPrefs.SetInt(DataPrefix + "isBatsManOutSET", 0);

                }
                else
                {

                    PlayerPrefs.SetInt("WisBatsManOutSET", 0);
                }
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
                setCurrentInGameStateTo(INGAME_STATES.MATCH_END);
            }
        }
        else
        {

            gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEXT_HITPLAY_BG);

            gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_FUNGAME_HIGHSCORE);
            gui.DrawTexture(265f, 65, 425f, 158f, IMAGE_TYPE.TEX_FUNGAME_HIGHSCORE1);

            // Players not logged in through Facebook get only OK. The others get Yes and No, which
            // all just clear facebookpostflag here.
            if (PlayerPrefs.GetInt("isLoginAsFacebookUser") == 0)
            {
                if (gui.Button(390f, 480f, 151f, 68f, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE, false, null, ""))
                {
                    facebookpostflag = false;
                }
            }
            else
            {

                gui.Label(334f, 475, 600, 300, "Post your score on facebook? ", 24, Color.white);
                if (gui.Button(307f, 480f, 152f, 68f, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_ACTIVE, false, null, ""))
                {
                    facebookpostflag = false;
                }
                if (gui.Button(490f, 480f, 151f, 68f, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false, null, ""))
                {
                    facebookpostflag = false;
                }


            }

        }
    }

    /// <summary>
    /// Bottom-strip screen shown while players enter. Next clears banners, stops GameManager's
    /// coroutines and opens bowler selection.
    /// </summary>
    public void EnteringGroundState()
    {
        gui.isBackKeyPressed = false;

        gui.DrawTexture(0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
        // An unstyled button and an image button cover the same rectangle, so a click on either
        // one counts as Next.
        if (gui.Button(750, 586, 212, 52, string.Empty, GUIStyle.none) || gui.Button(750, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal))
        {

            Banners.SharedInstance.DisplayBanner(BANNERS.NONE);
            // stopAllCoroutine is set alongside StopAllCoroutines on GameManager.
            GameManager.SharedInstance.stopAllCoroutine = true;
            GameManager.SharedInstance.StopAllCoroutines();
            GameManager.SharedInstance.selectBowler = true;
            GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
        }

    }

    /// <summary>
    /// Scorecard for the dismissed batsman: name, out status, runs, balls, fours and sixes. Next
    /// sends play to batsman selection and checks whether the innings or match has ended.
    /// </summary>
    void ExitGround()
    {

        gui.DrawTexture(0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);

        gui.DrawTexture(245, 480, 378, 110, IMAGE_TYPE.Bk_Tex_Ingame_HUD_ExitGround_Strip_Red);

        gui.Label(282, 484, 600, 40, BatsmanScript.SharedInstance.BatsmanObject.Name, 26, Color.white);
        gui.Label(440, 485, 600, 40, BatsmanScript.SharedInstance.BatsmanObject.outStatus, 24, Color.white);

        gui.DrawTexture(342, 539, 71, 48, IMAGE_TYPE.Bk_Tex_Ingame_HUD_ExitGround_Strip_Black);
        gui.Label(352, 538, 150, 30, "Runs", 16, Color.white);
        gui.Label(372, 560, 200, 30, "" + BatsmanScript.SharedInstance.BatsmanObject.BatsmanRuns, 14, Color.white);

        gui.DrawTexture(402, 539, 71, 48, IMAGE_TYPE.Bk_Tex_Ingame_HUD_ExitGround_Strip_Black);
        gui.Label(414, 538, 150, 30, "Balls", 16, Color.white);
        gui.Label(430, 560, 200, 30, "" + BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed, 14, Color.white);

        gui.DrawTexture(462, 539, 71, 48, IMAGE_TYPE.Bk_Tex_Ingame_HUD_ExitGround_Strip_Black);
        gui.Label(484, 538, 150, 30, "4s", 16, Color.white);
        gui.Label(494, 560, 200, 30, "" + BatsmanScript.SharedInstance.BatsmanObject.Fours, 14, Color.white);

        gui.DrawTexture(522, 539, 71, 48, IMAGE_TYPE.Bk_Tex_Ingame_HUD_ExitGround_Strip_Black);
        gui.Label(544, 538, 150, 30, "6s", 16, Color.white);
        gui.Label(554, 560, 200, 30, "" + BatsmanScript.SharedInstance.BatsmanObject.Sixes, 14, Color.white);

        gui.DrawTexture(0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);

        if (gui.Button(750, 586, 212, 52, string.Empty, GUIStyle.none) || gui.Button(750, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal))
        {
            // Puts the batsman back to idle before the selection screen takes over.
            BatsmanScript.SharedInstance.setCurrentStateTo(BATSMAN_STATES.IDLE_STAND);

            Banners.SharedInstance.DisplayBanner(BANNERS.NONE);
            GameManager.SharedInstance.selectBatsman = true;

            GameManager.SharedInstance.stopAllCoroutine = true;
            GameManager.SharedInstance.StopAllCoroutines();
            GameStates.SetCurrent_State_TO(GAME_STATE.BATSMAN_SELECT_SCREEN);

            // Match status is checked after an over change, when all overs are done, at ten
            // wickets, or in the second innings once the target is reached.
            if (GameManager.SharedInstance.OverChange || NoOfOversDone >= TotalOversToPlay || WicketCount >= 10 || (inningChange && (CurrentMatchRuns >= TargetRuns)))
            {
                if ((inningChange && (CurrentMatchRuns >= TargetRuns)))
                {
                    // Reaching the target clears MatchEnd before CheckGameStatus runs.
                    MatchEnd = false;
                }
                CheckGameStatus();
            }
        }

    }

    /// <summary>
    /// Celebration screen after a ball. Next stops coroutines on this object and on GameManager,
    /// then routes by whether the batsman is out.
    /// </summary>
    void showCheerGirls()
    {
        gui.DrawTexture(0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);

        if (gui.Button(750, 586, 212, 52, string.Empty, GUIStyle.none) || gui.Button(750, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal))
        {
            stopCoroutine = true;
            StopAllCoroutines();
            GameManager.SharedInstance.stopAllCoroutine = true;
            GameManager.SharedInstance.StopAllCoroutines();

            // An out batsman leaves the ground; the outStatus text "Bowled out" picks the bowled
            // exit state, and any other text picks caught. A batsman not out continues with the
            // bowler walking back.
            if (BatsmanScript.SharedInstance.isBatsManOut)
            {
                SharedInstance.setCurrentInGameStateTo(BatsmanScript.SharedInstance.BatsmanObject.outStatus == "Bowled out" ? INGAME_STATES.EXIT_GROUND_BOWLED_OUT : INGAME_STATES.EXIT_GROUND_CAUGHT_OUT);
                SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_EXIT_GROUND);
            }
            else
            {
                SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BOWLER_RETURN_BACK);
            }

        }
    }

    /// <summary>
    /// Disappointment screen. Next clears banners and effects and sends the batsman off the ground.
    /// </summary>
    void dissapointMent()
    {
        gui.DrawTexture(0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);

        if (gui.Button(750, 586, 212, 52, string.Empty, GUIStyle.none) || gui.Button(750, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal))
        {

            Banners.SharedInstance.DisplayBanner(BANNERS.NONE);
            Effects.SharedInstance.DisplayEffect(EFFECTS.NONE);
            setCurrentInGameStateTo(INGAME_STATES.BATSMAN_EXIT_GROUND);
        }
    }

    /// <summary>
    /// Only clears the back-key flag while bowler selection is active.
    /// </summary>
    void bowlerSelectScreen()
    {
        gui.isBackKeyPressed = false;
    }

    void batsmanSelectScreen()
    {
    }

    void inningEnd()
    {
    }

    void matchEnd()
    {
    }

    /// <summary>
    /// Full-screen bowling tutorial. Next returns to the pitch and stores 1 under
    /// showBowlingTutorial.
    /// </summary>
    void bowlingTutorial()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Ingame_Bowling_Tutorial);
        gui.DrawTexture(0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
        if (gui.Button(750, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal))
        {
            Debug.Log("Show Bowling Tutorial");
            showBowlingTutorial = false;
            setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
            PlayerPrefs.SetInt("showBowlingTutorial", 1);
            gui.isBackKeyPressed = false;
        }
    }

    /// <summary>
    /// Batting tutorial drawn over the common background. Next returns to the pitch and stores 1
    /// under showBattingtutorial.
    /// </summary>
    void battingTutorial()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Ingame_Batting_Tutorial);
        gui.DrawTexture(0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
        if (gui.Button(750, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal))
        {
            Debug.Log("Show Batting Tutorial");
            showBattingtutorial = false;
            setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
            PlayerPrefs.SetInt("showBattingtutorial", 1);
            gui.isBackKeyPressed = false;
        }
    }



    /// <summary>
    /// Paged fun-mode help: the texture index is 652 plus battingScreenCount, centred on a 960x640
    /// layout, with Back, Next and Close placed from the image's size.
    /// </summary>
    private void PopupShowinfoFunMode()
    {
        // Half the texture size is taken from the centre point (480, 320). A 600-wide image starts
        // at x = 180 and is drawn 8 units further right.
        float DispalyPosx = 480f - Images.getTexture((IMAGE_TYPE)(652 + GameManager.SharedInstance.battingScreenCount)).width / 2;
        float DisPlayPosY = 320f - Images.getTexture((IMAGE_TYPE)(652 + GameManager.SharedInstance.battingScreenCount)).height/2;
        float DispalyWidth = Images.getTexture((IMAGE_TYPE)(652 + GameManager.SharedInstance.battingScreenCount)).width;
        float DispalyHeight = Images.getTexture((IMAGE_TYPE)(652 + GameManager.SharedInstance.battingScreenCount)).height;
        gui.DrawTexture(DispalyPosx+8f, DisPlayPosY,DispalyWidth,DispalyHeight,(IMAGE_TYPE)(652 + GameManager.SharedInstance.battingScreenCount));
        
        // Back and Next sit 295 and 160 units in from the image's right edge, 88 up from its
        // bottom.
        if (gui.Button(DispalyPosx +  DispalyWidth - 295f, DisPlayPosY + DispalyHeight - 88, 125, 53, IMAGE_TYPE.BTN_BACK_HELP_NORMAL, IMAGE_TYPE.BTN_BACK_HELP_ACTIVE, false, null, ""))
        {
            GameManager.SharedInstance.battingScreenCount--;
            // battingScreenCount never goes below 1 when paging back.
            if (GameManager.SharedInstance.battingScreenCount <= 1)
            {
                GameManager.SharedInstance.battingScreenCount = 1;
            }
        }
        if (gui.Button(DispalyPosx + DispalyWidth - 160f, DisPlayPosY + DispalyHeight - 88, 125, 53, IMAGE_TYPE.BTN_NEXT_NORMAL, IMAGE_TYPE.BTN_NEXT_ACTIVE, false, null, ""))
        {
            GameManager.SharedInstance.battingScreenCount++;
            // Paging forward to 6 or beyond resumes time and returns to the pitch.
            if (GameManager.SharedInstance.battingScreenCount >= 6)
            {
                GameManager.SharedInstance.setTimeScale(1);
                setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
            }
        }
        // Close is right-aligned to the centred image. For a 600-wide image its x is 480 + 300 -
        // 67 = 713, so it ends at 780, the image's right edge.
        if (gui.Button(480f + DispalyWidth/2f - 67f, DisPlayPosY, 67f, 69f, IMAGE_TYPE.BTN_CLOSE_NORMAL, IMAGE_TYPE.BTN_CLOSE_ACTIVE, false, null, ""))
        {
            GameManager.SharedInstance.setTimeScale(1);
            setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
        }
    }

    /// <summary>
    /// One-page fun-mode guide. OK restores time scale 1 and returns to the pitch.
    /// </summary>
    public void funModeTutorial()
    {
        gui.DrawTexture(74f, 48f, 814f, 558f, IMAGE_TYPE.TEXT_HITPLAY_BG);
        gui.DrawTexture(160f, 130f, 670f, 386f, IMAGE_TYPE.TEX_GUIDE_10);
        if (gui.Button(399f, 486, 162, 79, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE, false, null, ""))
        {
            GameManager.SharedInstance.setTimeScale(1);
            setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
        }
    }
}
