/*
 * Sets up the match scene and keeps per-over bookkeeping for the in-game controller. The loaders
 * fill batsman animation clips from Resources using enum names, fielding-position transforms using
 * scene object names, and fielder components using a tag. setTeamTextures first refreshes the
 * batting side and over count from PlayerPrefs through Init. It then picks texture folders from
 * the data prefix and story count, and routes the player or opponent kit to the fielder, runner
 * and keeper materials. setOverDetails recounts BallsTypeList and, on the sixth legal ball, closes
 * the over: it clears the per-over lists, updates bowler stats, maidens and achievements, swaps
 * strike, and moves on to bowler selection or a status check.
 */
using System;
using UnityEngine;

public partial class InGamecontroller : MonoBehaviour
{
    private void loadBatsManClips()
    {
        // Holds 53 slots. Each index i is cast to BATSMAN_STATES and that value's name forms the
        // resource path, so the enum's first 53 values each need a clip under
        // Resources/AnimationClips. The as-cast leaves a slot null instead of throwing when the
        // load does not return an AnimationClip.
        this.BatsmanAnimationClips = new AnimationClip[53];


        for (int i = 0; i < this.BatsmanAnimationClips.Length; i++)
        {
            // For a value with no named enum member, the cast value prints as its number, so the
            // path would become e.g. "AnimationClips/52".
            this.BatsmanAnimationClips[i] = (Resources.Load("AnimationClips/" + (BATSMAN_STATES)i) as AnimationClip);
        }
    }

    private void loadFieldingPositions()
    {
        // Twenty fixed slots. Index i maps to the scene object "Fielding - Type(i+1)", so index 0
        // is Type1 and index 19 is Type20.
        FieldingPositions = new Transform[20];

        for (int i = 0; i < FieldingPositions.Length; i++)
        {
            // GameObject.Find only sees active objects and returns null when none matches, so a
            // missing or inactive position object makes the .transform access throw.
            FieldingPositions[i] = GameObject.Find("Fielding - Type" + (i + 1)).transform;
        }
    }

    private void loadFielderScripts()
    {
        // Fielders is sized from however many active objects carry the Fielder_Body tag, so its
        // length depends on the scene rather than on a fixed count.
        GameObject[] fielderObjects = GameObject.FindGameObjectsWithTag("Fielder_Body");
        // Restarts fielder selection at the first entry whenever the fielder scripts are reloaded.
        FieldingIndex = 0;
        Fielders = new Fielder[fielderObjects.Length];
        int index = 0;
        while (index < fielderObjects.Length)
        {
            // GetComponent yields null for a tagged object without a Fielder component, which
            // leaves a null entry in Fielders.
            Fielders[index] = fielderObjects[index].transform.GetComponent<Fielder>();
            index++;
        }
        fielderObjects = null;
    }

    private void Init()
    {
        // The flag is stored as an int under a key built from DataPrefix; 0 means the player
        // fields and any other value means the player bats. A missing key reads as 0, so the
        // player fields.
        isPlayerBatting = PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0 ? false : true;
        // A missing key reads as 0 overs.
        TotalOversToPlay = PlayerPrefs.GetInt(DataPrefix + "TotalOversToPlay");
    }

    private void setTeamTextures()
    {
        // Init runs first so isPlayerBatting is current before it decides which side's kit goes to
        // the fielders and runners below.
        Init();

        Debug.Log("Story No. >>> " +GameManager.SharedInstance. StoryCount);

        // The "S" prefix picks textures per story count; any other prefix uses the generic
        // Team/Props folders in the else branch.
        if (PlayerPrefs.GetString("DataPrefix") == "S")
        {
            // A story count not listed in the cases matches nothing, so every material keeps
            // whatever texture it already had.
            switch (GameManager.SharedInstance.StoryCount)
            {
                // Story 0 loads fixed zone textures by name and ignores both team indices.
                case 0:

                    playerMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/ZONE_Player_Teams/CENTRAL ZONE") as Texture2D;
                    playerPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/ZONE_Player_Props/CENTRAL ZONE") as Texture2D;
                    // The helmet shares the props texture rather than loading its own.
                    PlayerhelmetPropsMaterial.mainTexture = playerPropsMaterial.mainTexture;

                    opponentMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/ZONE_Player_Teams/NORTH ZONE") as Texture2D;
                    opponentPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/ZONE_Player_Props/NORTH ZONE") as Texture2D;
                    OpponenthelmatePropsmaterial.mainTexture = opponentPropsMaterial.mainTexture;

                    // Fielders wear the side that is not batting. If the player bats, the fielders
                    // take the opponent's textures; otherwise they take the player's.
                    fielderMaterial.mainTexture = isPlayerBatting == true ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
                    FielderPropsMaterial.mainTexture = isPlayerBatting == true ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;

                    // Runners wear the batting side's textures, which is the reverse of the
                    // fielder choice above.
                    RunnerMaterial.mainTexture = isPlayerBatting == true ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
                    RunnerPropsMaterial.mainTexture = isPlayerBatting == true ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;
                    RunnerHelmateMaterial.mainTexture = RunnerPropsMaterial.mainTexture;
                    // The keeper's helmet follows the fielding side's props.
                    WicketkeeperHelmateMaterial.mainTexture = FielderPropsMaterial.mainTexture;
                    break;
                // Stories 1–4, 11 and 12 use the TEAMS names with the Team and Props folders, the
                // same as the non-story branch.
                case 1:
                case 2:
                case 3:
                case 4:
                case 11:
                case 12:
                    // The string at TEAMS[playerTeamIndex] must exactly match a texture file name
                    // in the folder, or the as-cast leaves the texture null.
                    playerMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Team/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    playerPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Props/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    PlayerhelmetPropsMaterial.mainTexture = playerPropsMaterial.mainTexture;

                    opponentMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Team/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    opponentPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Props/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    OpponenthelmatePropsmaterial.mainTexture = opponentPropsMaterial.mainTexture;

                    fielderMaterial.mainTexture = isPlayerBatting == true ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
                    FielderPropsMaterial.mainTexture = isPlayerBatting == true ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;

                    // RUNNER
                    RunnerMaterial.mainTexture = isPlayerBatting == true ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
                    RunnerPropsMaterial.mainTexture = isPlayerBatting == true ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;
                    RunnerHelmateMaterial.mainTexture = RunnerPropsMaterial.mainTexture;
                    WicketkeeperHelmateMaterial.mainTexture = FielderPropsMaterial.mainTexture;

                    break;
                // Story 5 reads both team indices as positions in TEAMS_TEST, so they must be in
                // range for that array, and the TEST folders must hold files with those names.
                case 5:

                    playerMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/TEST_Players_Teams/" + GameManager.SharedInstance.TEAMS_TEST[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    playerPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/TEST_Players_Props/" + GameManager.SharedInstance.TEAMS_TEST[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    PlayerhelmetPropsMaterial.mainTexture = playerPropsMaterial.mainTexture;

                    opponentMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/TEST_Players_Teams/" + GameManager.SharedInstance.TEAMS_TEST[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    opponentPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/TEST_Players_Props/" + GameManager.SharedInstance.TEAMS_TEST[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    OpponenthelmatePropsmaterial.mainTexture = opponentPropsMaterial.mainTexture;

                    fielderMaterial.mainTexture = isPlayerBatting == true ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
                    FielderPropsMaterial.mainTexture = isPlayerBatting == true ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;

                    // RUNNER
                    RunnerMaterial.mainTexture = isPlayerBatting == true ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
                    RunnerPropsMaterial.mainTexture = isPlayerBatting == true ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;
                    RunnerHelmateMaterial.mainTexture = RunnerPropsMaterial.mainTexture;
                    WicketkeeperHelmateMaterial.mainTexture = FielderPropsMaterial.mainTexture;

                    break;
                // Story 6 reads the indices as positions in TEAMS_IPL and loads from the IPL
                // folders.
                case 6:
                    playerMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/IPL_Player_Teams/" + GameManager.SharedInstance.TEAMS_IPL[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    playerPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/IPL_Player_Props/" + GameManager.SharedInstance.TEAMS_IPL[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    PlayerhelmetPropsMaterial.mainTexture = playerPropsMaterial.mainTexture;

                    opponentMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/IPL_Player_Teams/" + GameManager.SharedInstance.TEAMS_IPL[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    opponentPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/IPL_Player_Props/" + GameManager.SharedInstance.TEAMS_IPL[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    OpponenthelmatePropsmaterial.mainTexture = opponentPropsMaterial.mainTexture;

                    fielderMaterial.mainTexture = isPlayerBatting == true ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
                    FielderPropsMaterial.mainTexture = isPlayerBatting == true ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;

                    // RUNNER
                    RunnerMaterial.mainTexture = isPlayerBatting == true ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
                    RunnerPropsMaterial.mainTexture = isPlayerBatting == true ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;
                    RunnerHelmateMaterial.mainTexture = RunnerPropsMaterial.mainTexture;
                    WicketkeeperHelmateMaterial.mainTexture = FielderPropsMaterial.mainTexture;

                    break;
                // Story 7 loads the same way as stories 1–4.
                case 7:
                    playerMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Team/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    playerPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Props/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    PlayerhelmetPropsMaterial.mainTexture = playerPropsMaterial.mainTexture;

                    opponentMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Team/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    opponentPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Props/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    OpponenthelmatePropsmaterial.mainTexture = opponentPropsMaterial.mainTexture;

                    fielderMaterial.mainTexture = isPlayerBatting == true ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
                    FielderPropsMaterial.mainTexture = isPlayerBatting == true ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;

                    // RUNNER
                    RunnerMaterial.mainTexture = isPlayerBatting == true ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
                    RunnerPropsMaterial.mainTexture = isPlayerBatting == true ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;
                    RunnerHelmateMaterial.mainTexture = RunnerPropsMaterial.mainTexture;
                    WicketkeeperHelmateMaterial.mainTexture = FielderPropsMaterial.mainTexture;

                    break;
                // Stories 8–10 load the same way as story 6, from the IPL folders.
                case 8:
                case 9:
                case 10:
                    playerMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/IPL_Player_Teams/" + GameManager.SharedInstance.TEAMS_IPL[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    playerPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/IPL_Player_Props/" + GameManager.SharedInstance.TEAMS_IPL[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    PlayerhelmetPropsMaterial.mainTexture = playerPropsMaterial.mainTexture;

                    opponentMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/IPL_Player_Teams/" + GameManager.SharedInstance.TEAMS_IPL[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    opponentPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/IPL_Player_Props/" + GameManager.SharedInstance.TEAMS_IPL[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    OpponenthelmatePropsmaterial.mainTexture = opponentPropsMaterial.mainTexture;

                    fielderMaterial.mainTexture = isPlayerBatting == true ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
                    FielderPropsMaterial.mainTexture = isPlayerBatting == true ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;

                    // RUNNER
                    RunnerMaterial.mainTexture = isPlayerBatting == true ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
                    RunnerPropsMaterial.mainTexture = isPlayerBatting == true ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;
                    RunnerHelmateMaterial.mainTexture = RunnerPropsMaterial.mainTexture;
                    WicketkeeperHelmateMaterial.mainTexture = FielderPropsMaterial.mainTexture;

                    break;
                // Stories 13–15 load the same way as story 5, from the TEST folders.
                case 13:
                case 14:
                case 15:
                    playerMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/TEST_Players_Teams/" + GameManager.SharedInstance.TEAMS_TEST[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    playerPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/TEST_Players_Props/" + GameManager.SharedInstance.TEAMS_TEST[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
                    PlayerhelmetPropsMaterial.mainTexture = playerPropsMaterial.mainTexture;

                    opponentMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/TEST_Players_Teams/" + GameManager.SharedInstance.TEAMS_TEST[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    opponentPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/TEST_Players_Props/" + GameManager.SharedInstance.TEAMS_TEST[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
                    OpponenthelmatePropsmaterial.mainTexture = opponentPropsMaterial.mainTexture;

                    fielderMaterial.mainTexture = isPlayerBatting == true ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
                    FielderPropsMaterial.mainTexture = isPlayerBatting == true ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;

                    // RUNNER
                    RunnerMaterial.mainTexture = isPlayerBatting == true ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
                    RunnerPropsMaterial.mainTexture = isPlayerBatting == true ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;
                    RunnerHelmateMaterial.mainTexture = RunnerPropsMaterial.mainTexture;
                    WicketkeeperHelmateMaterial.mainTexture = FielderPropsMaterial.mainTexture;

                    break;
            }
        }
        else
        {
            // Used for every prefix other than "S". Textures come from TEAMS through the Team and
            // Props folders.
            playerMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Team/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
            playerPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Props/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.playerTeamIndex]) as Texture2D;
            PlayerhelmetPropsMaterial.mainTexture = playerPropsMaterial.mainTexture;

            opponentMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Team/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
            opponentPropsMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Props/" + GameManager.SharedInstance.TEAMS[GameManager.SharedInstance.opponentTeamIndex]) as Texture2D;
            OpponenthelmatePropsmaterial.mainTexture = opponentPropsMaterial.mainTexture;

            fielderMaterial.mainTexture = isPlayerBatting == true ? opponentMaterial.mainTexture : playerMaterial.mainTexture;
            FielderPropsMaterial.mainTexture = isPlayerBatting == true ? opponentPropsMaterial.mainTexture : playerPropsMaterial.mainTexture;

            // RUNNER
            RunnerMaterial.mainTexture = isPlayerBatting == true ? playerMaterial.mainTexture : opponentMaterial.mainTexture;
            RunnerPropsMaterial.mainTexture = isPlayerBatting == true ? playerPropsMaterial.mainTexture : opponentPropsMaterial.mainTexture;
            RunnerHelmateMaterial.mainTexture = RunnerPropsMaterial.mainTexture;
            WicketkeeperHelmateMaterial.mainTexture = FielderPropsMaterial.mainTexture;
        }
    }

    /*Each Ball type Calculation*/

    public void setOverDetails()
    {
        // Both counters are rebuilt from BallsTypeList on each call, so they are zeroed before the
        // recount.
        OverExtras = 0;
        goodBallCnt = 0;

        // Achievements are checked only outside fun mode and when the prefix is neither "S" nor
        // "C".
        if (!GameManager.SharedInstance.isFunMode) //ACHIEVEMENTS
        {
            if (PlayerPrefs.GetString("DataPrefix") != "S" && PlayerPrefs.GetString("DataPrefix") != "C")
            {
                checkForAchievement();
            }
        }
        // Bowler runs equal the runs held at the start of the over plus the runs added since then.
        // Example: 12 at the start, and match runs moved from 40 to 47, gives 19.
        BowlerScript.SharedInstance.BowlerObject.BowlerRuns = BowlerScript.SharedInstance.bowlerRunsAtStartOfOver + (CurrentMatchRuns - RunsAtStartOfOver);

        // In the "C" prefix, batting records the current batsman's runs and bowling checks the
        // bowling objectives.
        if (PlayerPrefs.GetString("DataPrefix") == "C") //CHALLENGES
        {
            if (isPlayerBatting)
            {
                if (BatsmanScript.SharedInstance != null)
                {
                    this.BattingChallenges_IndividualBatsmanRun = BatsmanScript.SharedInstance.BatsmanObject.BatsmanRuns;
                }
            }
            else
            {
                CheckFor_BowlingChallengeObjectives();
            }
        }

        int listIndex = 0;

        // Walks every delivery of the current over, splitting extras from legal balls.
        for (listIndex = 0; listIndex < BallsTypeList.Count; listIndex++)
        {
            // No-balls and wides go to OverExtras and do not count toward the six balls of an
            // over.
            if (BallsTypeList[listIndex].Equals(BALL_TYPE.NO_BALL) || BallsTypeList[listIndex].Equals(BALL_TYPE.WIDE_BALL))
            {
                this.OverExtras++;

                Debug.Log("OverExtra Count >>> " + OverExtras);
            }
            else
            {
                this.goodBallCnt++;

                // The bowler's legal-ball count mirrors the running count after each legal ball.
                BowlerScript.SharedInstance.BowlerObject.goodBallsThrown = this.goodBallCnt;

                // While the state is BOWLER_RETURN_BACK, the over is not closed and the lists stay
                // filled. A later call after the state changes recounts the same balls and closes
                // the over then.
                if ((this.goodBallCnt == 6) && (currentState != INGAME_STATES.BOWLER_RETURN_BACK))
                {
                    NoOfOversDone++;
                    // Runs while the per-over lists still hold this over's deliveries; the Clear
                    // calls below empty them.
                    CheckPerBallRuns();

                    // A set isOneRun becomes the six-ball flag here and is then cleared for the
                    // next over.
                    if (isOneRun)
                    {
                        isSixBallOneRunEach = true;

                        isOneRun = false;
                    }

                    // Once BallsTypeList is cleared its Count is 0, so the enclosing for loop ends
                    // after this iteration.
                    BallsTypeList.Clear();
                    WicketSequenceList.Clear();

                    FourSequenceList.Clear();
                    SixSequenceList.Clear();
                    RunsSequenceList.Clear();

                    // NoOfBallsThrown and goodBallCnt restart at 0 for the new over.
                    NoOfBallsThrown = 0;
                    this.goodBallCnt = 0;

                    GameManager.SharedInstance.OverChange = true;

                    // No change in match runs since the over started makes it a maiden.
                    if (this.RunsAtStartOfOver == this.CurrentMatchRuns)
                    {
                        BowlerScript.SharedInstance.BowlerObject.Maidens++;

                        // The maiden streak is tracked only while the player is bowling.
                        if (!isPlayerBatting)
                        {
                            // Counts consecutive maidens; a scoring over resets it below. First
                            // maiden: RAISE_TO_BALL, plus GOLDEN_OVER_BALL if HatrickCount is at
                            // least 1. Second: THE_BOWL_NATOR. Third: DOT_KING. A fourth unlocks
                            // nothing more.
                            HatrickMaidenOvers++;
                            //ACHIVEMENTS
                            if (HatrickMaidenOvers == 1)
                            {
                                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.RAISE_TO_BALL);

                                if (HatrickCount >= 1)
                                {
                                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.GOLDEN_OVER_BALL);
                                }
                            }
                            if (HatrickMaidenOvers == 2)
                            {
                                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_BOWL_NATOR);
                            }
                            if (HatrickMaidenOvers == 3)
                            {
                                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.DOT_KING);
                            }
                        }

                    }
                    else
                    {
                        HatrickMaidenOvers = 0;
                    }

                    // HatrickCount is reset every over, and WicketSequenceList was cleared above,
                    // so hat-tricks count only within one over.
                    HatrickCount = 0;
                    BowlerScript.SharedInstance.BowlerObject.goodBallsThrown = 0;

                    // The bowler becomes unavailable at the exact moment OverCount equals
                    // OverLimit.
                    BowlerScript.SharedInstance.BowlerObject.OverCount++;

                    if (BowlerScript.SharedInstance.BowlerObject.OverCount == GameManager.SharedInstance.OverLimit)
                    {
                        BowlerScript.SharedInstance.BowlerObject.isBowlerAvailable = false;
                    }

                    // Strike swaps at the over's end only if the last ball's run was completed.
                    // isStrikeChanged is set either way.
                    if (BatsmanScript.SharedInstance.isLastBallRunComplete)
                    {
                        BatsmanScript.SharedInstance.StrikeChange();
                    }

                    BatsmanScript.SharedInstance.isStrikeChanged = true;

                    // Play continues only while overs remain, fewer than 10 wickets have fallen
                    // and the striker is not out.
                    if (((this.NoOfOversDone < this.TotalOversToPlay) && (this.WicketCount < 10)) && (!BatsmanScript.SharedInstance.isBatsManOut))
                    {
                        GameManager.SharedInstance.selectBowler = true;
                        GameManager.SharedInstance.stopAllCoroutine = true;
                        // The flag is set and GameManager's coroutines are stopped before the next
                        // bowler is chosen.
                        GameManager.SharedInstance.StopAllCoroutines();

                        // Fun mode skips the selection screen and reloads bowler index 0.
                        if (GameManager.SharedInstance.isFunMode)
                        {
                            GameManager.SharedInstance.BowlerIndex = 0;
                            BowlerScript.SharedInstance.SetBowlerDetailsObject();
                        }
                        else if (this.NoOfOversDone > 0 && this.goodBallCnt == 0)
                        {
                            // In "S" and "C" modes, a chase that has already reached TargetRuns
                            // goes to the status check instead of the bowler select screen.
                            if (PlayerPrefs.GetString("DataPrefix") == "S" || PlayerPrefs.GetString("DataPrefix") == "C")
                            {
                                if (CurrentMatchRuns >= TargetRuns)
                                {
                                        CheckGameStatus();
                                }
                                else
                                {
                                        GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
                                        setCurrentInGameStateTo(INGAME_STATES.BOWLER_SELECT_SCREEN);
                                }
                            }
                            else
                            {
                                    GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
                                    setCurrentInGameStateTo(INGAME_STATES.BOWLER_SELECT_SCREEN);
                            }
                        }
                    }

                    // Runs whenever the innings has not ended, including after the branch above.
                    if (this.currentState != INGAME_STATES.INNING_END)
                    {
                        CheckGameStatus();
                    }
                }
            }
        }
        // goodBallCnt is reset to 0 when an over closes, so RunRate keeps its previous value on
        // that call.
        if (goodBallCnt > 0)
        {
            // Total legal balls bowled so far. Example: 3 overs and 4 balls gives 22; 40 runs / 22
            // × 6 ≈ 10.91 runs per over.
            float ballsBowled = ((6 * NoOfOversDone) + goodBallCnt);

            RunRate = (CurrentMatchRuns / ballsBowled) * 6;
        }
    }

    /// <summary>
    /// Only the final run of consecutive 1 entries counts, because any other value resets count.
    /// </summary>
    private void checkForHatrick()
    {
        int count = 0;

        foreach (int i in WicketSequenceList)
        {
            if (i == 1)
            {
                count++;
            }
            else
            {
                count = 0;
            }
        }

        // Whole hat-tricks in the trailing run. Example: [1,1,0,1,1,1] ends with three, giving 1;
        // [1,1,1,0] ends with zero, giving 0.
        HatrickCount = count / 3;
    }

    /// <summary>
    /// Looks at consecutive 1 entries in FourSequenceList and adds to both four-hat-trick totals.
    /// </summary>
    public void checkForFoursHatrick()
    {
        int count = 0;

        foreach (int i in FourSequenceList)
        {
            if (i == 1)
            {
                count++;

                // Increments on each third consecutive four; the assignment after the loop
                // replaces this value.
                if (count % 3 == 0)
                {
                    Temp4sHattrik++;
                }
            }
            else
            {
                count = 0;
            }
        }

        // Only the trailing run decides the value. Example: [1,1,1] gives count 3 and
        // Temp4sHattrik 1.
        Temp4sHattrik = count / 3;

        // A trailing run of 3 adds 1, and a run under 3 adds 0. A run of 4 or 5 adds nothing, and
        // a run of exactly 6 adds 1.
        if (count < 4)
        {
            this.FourHatrickCount += Temp4sHattrik;
            this.BattingChallenges_HattrikFourCount += Temp4sHattrik;
        }
        else if (count == 6)
        {
            this.FourHatrickCount += 1;
            this.BattingChallenges_HattrikFourCount += 1;
        }
    }

    /// <summary>
    /// Same counting as checkForFoursHatrick, applied to SixSequenceList and the six totals.
    /// </summary>
    public void checkForSixHatrick()
    {
        int count = 0;

        foreach (int i in SixSequenceList)
        {
            if (i == 1)
            {
                count++;
                if (count % 3 == 0)
                {
                    Temp6sHattrik++;
                }
            }
            else
            {
                count = 0;
            }
        }

        // Only the trailing run decides the value. Example: [0,1,1,1] gives count 3 and
        // Temp6sHattrik 1.
        Temp6sHattrik = count / 3;

        // A trailing run of 3 adds 1, runs of 4 or 5 add nothing, and exactly 6 adds 1.
        if (count < 4)
        {
            this.SixHatrickCount += Temp6sHattrik;
            this.BattingChallenges_HattrikSixCount += Temp6sHattrik;
        }
        else if (count == 6)
        {
            this.SixHatrickCount += 1;
            this.BattingChallenges_HattrikSixCount += 1;
        }
    }

    public void checkForRunsSequenceList()
    {
        foreach (int i in RunsSequenceList)
        {

        }
    }

    /// <summary>
    /// Stores a running count of wickets taken in tournament play, but only while the player is
    /// bowling.
    /// </summary>
    public void updateTournamentWicketCount()
    {
        if (GameManager.SharedInstance.isPlayingTournament && !isPlayerBatting)
        {
            // Reads the stored total, adds one and writes it back. A missing key reads as 0, so
            // the first wicket stores 1.
            TournamentWicketCount = PlayerPrefs.GetInt("TournamentWicketCount");

            TournamentWicketCount++;

            PlayerPrefs.SetInt("TournamentWicketCount", TournamentWicketCount);
        }
    }

    /// <summary>
    /// Same read-increment-write as the tournament count, but for every match where the player
    /// bowls.
    /// </summary>
    public void updateTotalWicketCount()
    {
        if (!isPlayerBatting)
        {
            // A missing key starts the total at 0, so the first stored value is 1.
            TotalWicketCount = PlayerPrefs.GetInt("TotalWicketCount");

            TotalWicketCount++;

            PlayerPrefs.SetInt("TotalWicketCount", TotalWicketCount);
        }
    }
}
