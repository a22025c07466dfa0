/*
 * Draws the menu and popup screens for story mode and the batting and bowling challenges, along
 * with the revive popup shown when the batsman is out in a story match. Each method redraws its
 * screen through gui every time it is called, and acts only on the call where a button reports a
 * press. Button presses switch GameStates, add or remove coins under the PlayerPrefs key
 * "TotalCoinsEarned", and save match settings for the next scene. Story unlock state is read from
 * "StoryCount_" plus the story index, and StoryCount picks the entry used from StoryText,
 * StoryMode_PlayCoins_Fee and Story_OversToPlay. A story fee is taken in Bk_Story_Selection and
 * given back only by Bk_Story's back button.
 */
using             UnityEngine;
using           Firebase.Messaging;
using           System.Text;


public partial class                    GameManager: MonoBehaviour
{
    //--------------------------------------------------------------------------
    void    Bk_Unlock_Level_withCoin_Bowling_Challenge()
    {
        // Popup for a locked bowling challenge with three choices: go back to the bowling
        // challenge list, start an in-app purchase, or pay 5000 coins to unlock the challenge at
        // Bowling_Challenges_Count.
        Debug.Log("In HERE " + StoryCount);

        gui.DrawTexture(0.0f, 0.0f, 960.0f, 640.0f, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(132.0f, 147.0f, 692.0f, 350.0f, IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);

        // The buttons use a blank texture, so each caption is a separate label drawn over the
        // button after it.
        if (gui.Button(345.0f, 215.0f, 306.0f, 54.0f, IMAGE_TYPE.Bk_Btn_Common_Active_Blank, IMAGE_TYPE.Bk_Btn_Common_Active_Blank))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BOWLING);
        }

        gui.Label(385.0f, 228.0f, 232.0f, 28.0f, "CLEAR PREVIOUS LEVEL", 18, Color.white, TextAnchor.MiddleCenter);
        
        if (gui.Button(345.0f, 302.0f, 306.0f, 54.0f, IMAGE_TYPE.Bk_Btn_Common_Active_Blank, IMAGE_TYPE.Bk_Btn_Common_Active_Blank))
        {
            // This button only starts the purchase with the given product id; it changes no state
            // and unlocks nothing here.
            InAppIntegration.SharedInstance.PurchaseInAppProduct("LevelUnlock_10Rupees");
        }

        // The run of spaces in the label below leaves a gap where this rupee texture sits, between
        // "Buy" and "10".
        gui.DrawTexture(498.0f, 318.0f, 11.0f, 16.0f, IMAGE_TYPE.Bk_Tex_Rupee_Symbol);
        gui.Label(445.0f, 312.0f, 100.0f, 50.0f, "Buy      10", 18, Color.white, TextAnchor.UpperCenter);

        if (gui.Button(345.0f, 385.0f, 306.0f, 54.0f, IMAGE_TYPE.Bk_Btn_Common_Active_Blank, IMAGE_TYPE.Bk_Btn_Common_Active_Blank))
        {
            // With 7200 coins and Bowling_Challenges_Count 3, a press leaves 2200 coins, sets
            // "Bowling_Challenges_Count_3" to 1 and returns to the list; with 4999 coins nothing
            // is taken and the insufficient-coins popup opens.
            if (PlayerPrefs.GetInt("TotalCoinsEarned") >= 5000)
            {
                PlayerPrefs.SetInt("TotalCoinsEarned", PlayerPrefs.GetInt("TotalCoinsEarned") - 5000);
                PlayerPrefs.SetInt("Bowling_Challenges_Count_" + Bowling_Challenges_Count, 1);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BOWLING);
            }
            else
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP);
            }
        }

        gui.Label(382.0f, 398.0f, 225.0f, 35.0f, "UNLOCK 5000 COINS", 18, Color.white, TextAnchor.UpperCenter);
    }

    private void            Bk_Story_Selection()
    {
        // The story background is switched on every call, but the StoryBoard child is switched on
        // only while it is inactive, so ResetValues runs once on entry and not on every redraw.
        SelectionBG_Story.SetActive(true);

        if (!GameObject.Find("StoryBoard").transform.GetChild(0).gameObject.activeSelf)
        {
            GameObject.Find("StoryBoard").transform.GetChild(0).gameObject.SetActive(true);
            SwipeControl2.SharedInstance.ResetValues();
        }

        CheckStory_Lock();

        gui.DrawTexture(0.0f, 588.0f, 960.0f, 52.0f, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
        // Back undoes the setup above: it hides the background and the StoryBoard child, and
        // resets the swipe only if the child was active.
        if (gui.Button(0.0f, 586.0f, 212.0f, 52.0f, IMAGE_TYPE.Bk_Btn_Back_Normal, IMAGE_TYPE.Bk_Btn_Back_Normal))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
            SelectionBG_Story.SetActive(false);

            if (GameObject.Find("StoryBoard").transform.GetChild(0).gameObject.activeSelf)
            {
                GameObject.Find("StoryBoard").transform.GetChild(0).gameObject.SetActive(false);
                SwipeControl2.SharedInstance.ResetValues();
             
                
            }

             
        }

        // StoryCount follows the swipe selection on every call, so it always matches the story on
        // screen; it is read again just before use when Next is pressed.
        StoryCount = SwipeScrollableObjects1.currentSelectedOption;

        Debug.Log(" >>>> " + (PlayerPrefs.GetInt("StoryCount_" + StoryCount) - StoryCount));

        if (gui.Button(750.0f, 586.0f, 212.0f, 52.0f, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal))
        {   
            Debug.Log("Button Clicked");
            StoryCount = SwipeScrollableObjects1.currentSelectedOption;
            // A stored 1 marks the story as playable; any other value, including a missing key,
            // sends the press to the unlock popup check.
            if (PlayerPrefs.GetInt("StoryCount_" + StoryCount) == 1)
            {
                Debug.Log("Enter else");
                // The selection visuals are hidden before either state change, so they stay hidden
                // on the match screen and on the coin popup alike.
                SelectionBG_Story.SetActive(false);
                if (GameObject.Find("StoryBoard").transform.GetChild(0).gameObject.activeSelf)
                {
                    GameObject.Find("StoryBoard").transform.GetChild(0).gameObject.SetActive(false);
                    SwipeControl2.SharedInstance.ResetValues();
                   
                }

                // The fee is charged when moving to the story screen. For example, with 1000 coins
                // and a fee of 300 the player is left with 700 and enters BK_STORY; with 200 coins
                // nothing is taken.
                if (PlayerPrefs.GetInt("TotalCoinsEarned") >= StoryMode_PlayCoins_Fee[StoryCount])
                {
                    PlayerPrefs.SetInt("TotalCoinsEarned", PlayerPrefs.GetInt("TotalCoinsEarned") - StoryMode_PlayCoins_Fee[StoryCount]);
                    GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY);
                }
                else
                {
                    GameStates.SetCurrent_State_TO(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP);
                }
            }
            else
            {
                // Locked story: the stored value and the index decide whether an unlock popup
                // opens.
                CheckForUnlockLevel_PopUpStory();
            }
        }
    }

    void CheckForUnlockLevel_PopUpStory()
    {
        // The switch is on the stored value minus the story index, and every case from -1 to -15
        // leads to the same popup state. With the key unset (0) and StoryCount 4 the result is -4
        // and the popup opens; a result of 0 or more, or below -15, leaves the state unchanged, so
        // the press does nothing visible.
        switch (PlayerPrefs.GetInt("StoryCount_" + StoryCount) - StoryCount)
        {
            case -1:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -2:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -3:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -4:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -5:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -6:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -7:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -8:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -9:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -10:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -11:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -12:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -13:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -14:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;
            case -15:
                Debug.Log("Robin >>> " + StoryCount);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP);
                break;

        }

    }

    /// <summary>
    /// Same scheme for batting challenges: the stored value for the current challenge minus its
    /// index, with -1 to -9 opening the batting unlock popup and any other result doing nothing.
    /// </summary>
    void CheckForUnlockLevel_PopUpBattingChallenge()
    {
        switch (PlayerPrefs.GetInt("Batting_Challenges_Count_" + Batting_Challenges_Count) - Batting_Challenges_Count)
        {
            case -1:
                Debug.Log("Robin >>> " + Batting_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE);
                break;
            case -2:
                Debug.Log("Robin >>> " + Batting_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE);
                break;
            case -3:
                Debug.Log("Robin >>> " + Batting_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE);
                break;
            case -4:
                Debug.Log("Robin >>> " + Batting_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE);
                break;
            case -5:
                Debug.Log("Robin >>> " + Batting_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE);
                break;
            case -6:
                Debug.Log("Robin >>> " + Batting_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE);
                break;
            case -7:
                Debug.Log("Robin >>> " + Batting_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE);
                break;
            case -8:
                Debug.Log("Robin >>> " + Batting_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE);
                break;
            case -9:
                Debug.Log("Robin >>> " + Batting_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE);
                break;
        }
    }
    //---------
    void CheckForUnlockLevel_PopUpBowlingChallenge()
    {
        // Same scheme for bowling challenges, but only -1 to -4 open the bowling unlock popup; for
        // example, an unset key (0) at index 2 gives -2.
        switch (PlayerPrefs.GetInt("Bowling_Challenges_Count_" + Bowling_Challenges_Count) - Bowling_Challenges_Count)
        {
            case -1:
                Debug.Log("Robin >>> " + Bowling_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BOWLING_CHALLENGE);
                break;
            case -2:
                Debug.Log("Robin >>> " + Bowling_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BOWLING_CHALLENGE);
                break;
            case -3:
                Debug.Log("Robin >>> " + Bowling_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BOWLING_CHALLENGE);
                break;
            case -4:
                Debug.Log("Robin >>> " + Bowling_Challenges_Count);
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BOWLING_CHALLENGE);
                break;
        }
    }

    //-----------
    private void            Bk_Insufficient_Coins_PopUp()
    {
        // This popup can be reached from the story, batting or bowling selection, so all three
        // backgrounds and swipe children are hidden first; the batting and bowling branches both
        // reset SwipeControl3.
        SelectionBG_Story.SetActive(false);
        if (GameObject.Find("StoryBoard").transform.GetChild(0).gameObject.activeSelf)
        {
            GameObject.Find("StoryBoard").transform.GetChild(0).gameObject.SetActive(false);
            SwipeControl2.SharedInstance.ResetValues();
          
        
        }

        SelectionBG_BatChallenge.SetActive(false);
        if (GameObject.Find("Challenge_Batting").transform.GetChild(0).gameObject.activeSelf)
        {
            GameObject.Find("Challenge_Batting").transform.GetChild(0).gameObject.SetActive(false);
            SwipeControl3.SharedInstance.ResetValues();
         
        }

        SelectionBG_BallChallenge.SetActive(false);
        if (GameObject.Find("Challenge_Bowling").transform.GetChild(0).gameObject.activeSelf)
        {
            GameObject.Find("Challenge_Bowling").transform.GetChild(0).gameObject.SetActive(false);
            SwipeControl3.SharedInstance.ResetValues();

        }
        gui.DrawTexture(0.0f, 0.0f, 960.0f, 640.0f, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(132.0f, 147.0f, 692.0f, 350.0f, IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
        gui.Label(178.0f, 186.0f, 600.0f, 250.0f, "Insufficient Coins to Play this Match\nPurchase Coins.", 30, Color.white, TextAnchor.UpperCenter);

        // Neither choice takes or returns coins; Yes opens the store and No goes to the main menu.
        if (gui.Button(294.0f, 320.0f, 316.0f, 48.0f, IMAGE_TYPE.Bk_Btn_Common_Yes_Active, IMAGE_TYPE.Bk_Btn_Common_Yes_Normal))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
        }
        if (gui.Button(295.0f, 392.0f, 316.0f, 48.0f, IMAGE_TYPE.Bk_Btn_Common_No_Active, IMAGE_TYPE.Bk_Btn_Common_No_Normal))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
        }
    }

    //---------------------
    private void            Bk_Insufficient_Coins_PopUp_Retain()
    {
        // In-match variant of the coin popup. It is drawn over play from Story_PopUp_ToRevive for
        // as long as isCoinsLess is set, and it sits lower on screen than the menu popup.
        gui.DrawTexture(0.0f, 0.0f, 960.0f, 640.0f, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(132.0f, 223.0f, 692.0f, 350.0f, IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
        gui.Label(225.0f, 285.0f, 550.0f, 250.0f, "Insufficient Coins to Play this Story\nPurchase Coins.", 30, Color.white, TextAnchor.UpperLeft);

        if (gui.Button(312.0f, 385.0f, 134.0f, 70.0f, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_SELECTED))
        {
            // YES opens the store to buy coins; NO ends the story with the decision call.
            isCoinsLess = false;
            GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
        }
        gui.Label(330.0f, 395.0f, 100.0f, 50.0f, "YES", 30, Color.white, TextAnchor.MiddleCenter);

        if (gui.Button(525.0f, 385.0f, 134.0f, 70.0f, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_SELECTED))
        {
            isCoinsLess = false;
            // The flag is cleared whether or not the controller exists, so with no controller the
            // popup just closes and play takes no decision.
            if (InGamecontroller.SharedInstance != null)
                InGamecontroller.SharedInstance.CheckStoryGameDecision();
        }
        gui.Label(565.0f, 395.0f, 50.0f, 50.0f, "NO", 30, Color.white, TextAnchor.MiddleCenter);
    }

    //--------------------------------------------------------------------------
    private void            Bk_Story()
    {
        // Intro screen for the chosen story. The match number is one-based, so StoryCount 0 shows
        // "MATCH # 1", and StoryCount must be a valid index into StoryText and the fee and overs
        // arrays used below.
        gui.DrawTexture(0.0f, 0.0f, 960.0f, 640.0f, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(36.0f, 140.0f, 886.0f, 358.0f, IMAGE_TYPE.Bk_Tex_Panel_Bg);
        gui.Label(534.0f, 150.0f, 175.0f, 50.0f, "MATCH # " + (StoryCount + 1), 27, Color.white);
        gui.DrawTexture(305.0f, 208.0f, 583.0f, 1.0f, IMAGE_TYPE.Bk_Tex_Story_Title_Line);
        gui.DrawTexture(36.0f, 142.0f, 292.0f, 356.0f, IMAGE_TYPE.Bk_Tex_Story_Bhuvi);
        gui.Label(345.0f, 228.0f, 543.0f, 247.0f, "" + StoryText[StoryCount], 22, Color.white, TextAnchor.MiddleLeft);

        gui.DrawTexture(0.0f, 588.0f, 960.0f, 52.0f, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
        if (gui.Button(0.0f, 586.0f, 212.0f, 52.0f, IMAGE_TYPE.Bk_Btn_Back_Normal, IMAGE_TYPE.Bk_Btn_Back_Normal))
        {
            // The fee taken on the way here is given back, as no match was played.
            PlayerPrefs.SetInt("TotalCoinsEarned", PlayerPrefs.GetInt("TotalCoinsEarned") + StoryMode_PlayCoins_Fee[StoryCount]);
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY_SELECTION);
        }

        if (gui.Button(750.0f, 586.0f, 212.0f, 52.0f, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal))
        {
            // The saves below use DataPrefix and the team indices as they stand once this call
            // returns.
            getStoryPlayDetails();

            // DataPrefix is saved first and then prefixed to each match key; with the prefix "S"
            // the team key becomes "SplayerTeamIndex".
            PlayerPrefs.SetString("DataPrefix", DataPrefix);
            PlayerPrefs.SetInt(DataPrefix + "playerTeamIndex", playerTeamIndex);
            PlayerPrefs.SetInt(DataPrefix + "opponentTeamIndex", opponentTeamIndex);

            PlayerTeam = GetTeamInfo(playerTeamIndex);
            OpponentTeam = GetTeamInfo(opponentTeamIndex);

            // Story matches always use the first ground.
            GroundIndex = 0;
            PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);

            // The check reads back the prefix saved a few lines up, so it matches when DataPrefix
            // is "S". In that case overs come from Story_OversToPlay; otherwise the saved overs
            // come from overs and OverLimit from OversLimit, two separate arrays read at the same
            // OverIndex.
            if (PlayerPrefs.GetString("DataPrefix") == "S")
            {
                PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", Story_OversToPlay[StoryCount]);
                OverLimit = Story_OversToPlay[StoryCount];
                Debug.Log("Story Count >>>> " + StoryCount);
            }
            else
            {
                PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
                OverLimit = OversLimit[OverIndex];
            }

            

            // Difficulty is saved under a key without the prefix, unlike the match keys above.
            PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);


            // The state is set before the scene loads, and both revive counters are reset, so each
            // new match starts with the two ad revives available again.
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
            LoadLevel("StoryMode");
            btnClickCount = 0;
            RevivePopUp_Count = 0;
            MySound.StopSound(SOUND_CLIP.MAIN_MENU, Camera.main.transform);

        }
    }
    /// <summary>
    /// Brings the batsman back after an out: it returns to INGAME, moves play to SHOW_PITCH and
    /// clears the out flag, skipping any instance that is null. It also clears isRetainFromVideo,
    /// so the true set by the ad button lasts only until this call returns.
    /// </summary>
    public void Retain_Player()
    {
        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        if (InGamecontroller.SharedInstance != null)
            InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
        if (BatsmanScript.SharedInstance != null)
            BatsmanScript.SharedInstance.isBatsManOut = false;
        isRetainFromVideo = false;
    }
    void Story_PopUp_ToRevive()
    {
        // Time scale is set to zero on every call while the popup is drawn, which freezes play
        // behind it.
        setTimeScale(0.0f);
        gui.DrawTexture(225.0f, 145.0f, 524.0f, 319.0f, IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
        gui.Label(418.0f, 155.0f, 500.0f, 50.0f, "TRY AGAIN", 30, Color.white);
        gui.Label(72.0f, 205.0f, 850.0f, 80.0f, "You got out!" + "\n" + "Want another chance to play the ball?", 26, Color.white, TextAnchor.MiddleCenter);
        gui.DrawTexture(250.0f, 279.0f, 448.0f, 1.0f, IMAGE_TYPE.Bk_Tex_Story_Title_Line);
        // Give up passes the outcome to the in-game controller and counts the popup as used.
        if (gui.Button(330.0f, 305.0f, 315.0f, 48.0f, IMAGE_TYPE.Bk_Btn_GiveUp_Normal, IMAGE_TYPE.Bk_Btn_GiveUp_Normal))
        {
            if (InGamecontroller.SharedInstance != null)
                InGamecontroller.SharedInstance.CheckStoryGameDecision();
            RevivePopUp_Count++;
        }

        // The first two revives in a match use the ad button. Once btnClickCount reaches 2, the
        // same slot becomes a coin button, so the third out in a match offers a revive paid in
        // coins.
        if (btnClickCount < 2)
        {
            if (gui.Button(330.0f, 380.0f, 315.0f, 48.0f, IMAGE_TYPE.Bk_Btn_WatchAd_Normal, IMAGE_TYPE.Bk_Btn_WatchAd_Normal))
            {
                isRetainFromVideo = true;
                // This path revives at once through Retain_Player; no ad is shown in this method.
                Retain_Player();
                btnClickCount++;
                RevivePopUp_Count++;
            }
        }
        else if (gui.Button(330.0f, 380.0f, 315.0f, 48.0f, IMAGE_TYPE.Bk_Btn_Coins_Normal, IMAGE_TYPE.Bk_Btn_Coins_Normal))
        {
            Debug.Log("In Here");
            // With DeductCoinsToSaveWicket at 500 and 800 coins, the player is left with 300 and
            // revived; with fewer coins than the price nothing is taken and the flag below is set.
            if (PlayerPrefs.GetInt("TotalCoinsEarned") >= DeductCoinsToSaveWicket)
            {
                PlayerPrefs.SetInt("TotalCoinsEarned", PlayerPrefs.GetInt("TotalCoinsEarned") - DeductCoinsToSaveWicket);
                Retain_Player();
                RevivePopUp_Count++;
            }
            else
            {
                Debug.Log("In Here else");
                // Once set, this flag keeps the insufficient-coins popup drawing on every pass
                // until one of its buttons gives up.
                isCoinsLess = true;
            }                          
        }
        // The flag is read through SharedInstance, and the coin popup is drawn after the buttons
        // so it appears on top of them.
        if (SharedInstance.isCoinsLess == true)
        {
            Debug.Log("In Here 222");
            Bk_Insufficient_Coins_PopUp_Retain();
        }
    }
    //--------------------------------------------------------------------------
    private void            Bk_Challenges()
    {
        // Choosing a challenge saves its mode flags under the DataPrefix keys and sets the
        // matching in-memory pair. Batting sets isBattingOnly and isPlayerBatting to 1, bowling
        // sets isBowlingOnly to 1 and isPlayerBatting to 0, and both set isBattingBowling to 0.
        gui.DrawTexture(0.0f, 0.0f, 960.0f, 640.0f, IMAGE_TYPE.Bk_Tex_Common_Bg);
        if (gui.Button(65.0f, 100.0f, 403.0f, 419.0f, IMAGE_TYPE.Bk_Btn_Challenges_Batting_Normal, IMAGE_TYPE.Bk_Btn_Challenges_Batting_Normal))
        {
            PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 1);
            PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 0); 
            PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", 1);
            isBattingChallenge = true;
            isBowlingChallenge = false;
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BATTING);
        }

        if (gui.Button(472.0f, 100.0f, 403.0f, 419.0f, IMAGE_TYPE.Bk_Btn_Challenges_Bowling_Normal, IMAGE_TYPE.Bk_Btn_Challenges_Bowling_Normal))
        {
            PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 1);
            PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 0);
            PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", 0);
            isBattingChallenge = false;
            isBowlingChallenge = true;
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BOWLING);
        }


        gui.DrawTexture(0.0f, 588.0f, 960.0f, 52.0f, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
        // Back leaves the stored challenge flags as they are.
        if (gui.Button(0.0f, 586.0f, 212.0f, 52.0f, IMAGE_TYPE.Bk_Btn_Back_Normal, IMAGE_TYPE.Bk_Btn_Back_Normal))
        {
            Debug.Log("Back to Main Menu");
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
        }

    }
    //--------------------------------------------------------------------------
}
