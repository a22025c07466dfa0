/*
 * Sets up and holds the live state of a cricket match scene in one MonoBehaviour that other
 * scripts reach through the lazily found SharedInstance. On Start it reads the mode from
 * GameManager and PlayerPrefs, then either restores a saved match from keys under DataPrefix or
 * builds a fresh one. Both paths spawn the stadium prefab, pick a skybox and load fielders, then
 * move the in-game state to LOAD_OLD, BASIC or FUN. resetGameStartVariables zeroes score and
 * achievement counters and copies the mode and score fields into GameManager, as the resume path
 * does inline. A repeating timer brings Time.timeScale back in line with GameManager, and
 * OnDestroy saves match prefs while a cached instance exists.
 */
using UnityEngine;
using System;
using System.Collections;
using Firebase.Messaging;
using Firebase;

public partial class InGamecontroller : MonoBehaviour {

    public INGAME_STATES currentState;
    public CurrentState _currentState;

    /// <summary>
    /// On the resume path this is read from PlayerPrefs; the new-match path in Start never assigns
    /// it, so it keeps its Inspector value there, and that value both chooses the "C" sub-branch
    /// and is copied into GameManager by resetGameStartVariables.
    /// </summary>
    public bool isPlayerBatting;
    public bool takeRunDecision;
    public bool isLaftShot;
    /// <summary>
    /// The three mode flags are always loaded together from PlayerPrefs, where 0 means false and
    /// any other value means true, and are then copied into GameManager.
    /// </summary>
    public bool isBowlingOnly;
    public bool isBattingOnly;
    public bool isBattingBowling;
    /// <summary>
    /// Starts true before any other code runs.
    /// </summary>
    public bool isLeftSideBowler = true;
    public bool isFreeHit;
    public bool isResetFreeHitFlag;
    public bool showSideSelectionBtn;
    //Fielders

    private bool isEnableFieldingSelection;

    public Transform playerBatsMan_RH = null;
    public Transform OpponentBatsMan_RH = null;



    public Transform[] RunPositons;

    public AnimationClip[] BatsmanAnimationClips;
    public AnimationClip[] FieldersAnimationClips;

    public Material playerMaterial;
    public Material playerPropsMaterial;
    public Material PlayerhelmetPropsMaterial;
    public Material OpponenthelmatePropsmaterial;
    public Material WicketkeeperHelmateMaterial;
    public Material RunnerHelmateMaterial;
    public Material opponentMaterial;
    public Material opponentPropsMaterial;
    public Material RunnerMaterial;
    public Material RunnerPropsMaterial;

    public Material fielderMaterial;
    public Material FielderPropsMaterial;
    public Transform stumps;

    public Transform ExitPosition;
    public Transform BatsManEnterPosition;
    public Transform RunnerEnterPosition;

    private GameObject TossUmpireObject;
    private GameObject TossPlayerCaptain;
    private GameObject TossOpponentCaptain;


    private GameObject StumpsObject;

    public Transform[] FieldingPositions;

    public bool showBowlingTutorial, showBattingtutorial;
    public bool showPlayerSelectScreenAtStart;
    public bool showFunModeTutorial;
    public bool readytoplayflag = false;

    private bool facebookpostflag;

    //POWER_OPTIONS Variables
    public bool use_Power_SpringBat;
    public bool use_Power_VampireBatsMan;
    public bool use_Power_BatMadUmpire;
    public bool use_Power_JumpToSemiFinal;
    public bool use_Power_FireBall;
    public bool use_Power_SpeedBall;
    public bool use_Power_BallMadUmpire;

    //Tutorial Objective Checks
    public int Xpos;
    public int Ypos;
    public string DataPrefix;

    //Fire Works
    public GameObject Ball_Trail;
    public GameObject FireWork_1;
    public GameObject FireWork_2;
    public GameObject FireWork_3;
    public GameObject FireWork_4;
    public GameObject _newFireWorksEffect;

    //Live score need to be saved
    public int TotalOversToPlay;
    public int NoOfBallsThrown;
    public int goodBallCnt;
    public int NoOfOversDone;
    public int TotalGameExtras;
    public int OverExtras;
    public int WicketCount;
    /// <summary>
    /// On resume a positive saved "TargetRunsSET" is reused, while zero or less makes Start roll a
    /// new random target; resetGameStartVariables sets it back to 0.
    /// </summary>
    public int TargetRuns;

    //Acheivement Variables

    public int THE_DESOLATOR_overWicketCount;
    public int THE_WRECKING_BALL_overWicketCount;

    public int HatrickCount;
    public int TournamentWicketCount;
    public int TotalWicketCount;
    public int HatrickMaidenOvers;
    public float RunRate;

    public int FourHatrickCount;
    public int SixHatrickCount;

    public int WicketsAtStartOfOver;
    public int MatchPartnerShip;

    public int InitialMatchRuns;

    public int PlayerTeamRuns;
    public int OpponentTeamRuns;
    public int CurrentMatchRuns;

    public int RunsAtStartOfOver;
    public int Achievement_RunsAtStartOfOver_20;
    public int Achievement_RunsAtStartOfOver_30;


    public int Temp4sHattrik;
    public int Temp6sHattrik;

    public bool isSixBallOneRunEach;
    public bool ishattrikDone;


    public int sixHitCount_POWER_HITTER, sixHitCount_ThunderBlade, fourHitCount_serialHitter, fourHitCount_BoundaryBlaster;

    public bool Check_RAISE_TO_BAT;
    public bool Check_QUICK_HITTER;
    public bool Check_RUN_MACHINE;
    public bool Check_MASTER_BLASTER;
    public bool Check_BATSMEN_DILEMMA;
    public bool Check_BATSMEN_NIGHTMARE;
    public bool Check_BALL_BLASTER;
    public bool Check_GOLDEN_OVER_BAT;

    public int sixHitCount_QUICK_CHALLANGE1, fourHitCount_QUICK_CHALLANGE1;


    public int runsRequireToWin;
    public int ballsRemaining;

    private float ReqRunRate;


    public bool inningChange;
    public bool MatchEnd;

    public int CurrentCoinsEarned;

    public bool isPlayerTeamWin;
    public bool isMatchDraw;

    public int Total_Coins;

    public int Total_PowerUp;

    /// <summary>
    /// Holds BALL_TYPE values boxed in a non-generic ArrayList, so readers must cast each item
    /// back; on resume it is rebuilt from a saved count and one int per index.
    /// </summary>
    public ArrayList BallsTypeList = new ArrayList();

    public ArrayList WicketSequenceList = new ArrayList();
    public ArrayList FourSequenceList = new ArrayList();
    public ArrayList SixSequenceList = new ArrayList();

    public ArrayList RunsSequenceList = new ArrayList();

    public bool CoroutineCalled;
    public bool stopCoroutine;

    /// <summary>
    /// Starts at -1, which lies outside every array index.
    /// </summary>
    private int FielderIndexPrev = -1;

    /// <summary>
    /// Twenty entries in which the second ten repeat the first ten in the same order.
    /// </summary>
    private string[] FieldingType = { "Normal 1", "Normal 2", "Normal 3", "Open 1", "Open 2", "Open 3", "Open 4", "Defend 1", "Defend 2", "Defend 3", "Normal 1", "Normal 2", "Normal 3", "Open 1", "Open 2", "Open 3", "Open 4", "Defend 1", "Defend 2", "Defend 3" };

    /// <summary>
    /// Holds eight short codes in the same order as the eight full names in CountryNames_Full, so
    /// one index selects a matching pair.
    /// </summary>
    private string[] CountryNames = { "IND", "PAK", "SA", "SL", "NZ", "ENG", "AUS", "BAN" };
    private string[] CountryNames_Test = { "IND", "ENG", "SA" };
    private string[] CountryNames_IPL = { "SRH", "MI", "RPW", "DD" };

    private string[] CountryNames_Full = { "INDIA", "PAKISTAN", "SOUTH AFRICA", "SRI LANKA", "NEW ZEALAND", "ENGLAND", "AUSTRALIA", "BANGLADESH" };
    public Fielder[] Fielders;

    public int FieldingIndex;
    public Material umpireMaterial;

    public bool showLiveScore;


    public bool isDisplayHud;

    private float runrateplatemovement = 32;

    public int tempw, tempx, tempy, temph;

    public bool showRunRate;

    public bool showLaftButton;
    public bool showStrokeButton, showBackView;

    private float runRateOffset;

    public Rect FieldViewRect = new Rect(768, 403, 110, 130);
    private float PlateMovement = 62;
    public float PlateMovement1 = 300;

    public int no_FunBallsPlayed, no_oldFunBallPlayed, no_oldMatchRuns;
    public int waitforsometime;

    public bool toggleRunButton = true;

    public bool isInGameSettingON;
    public bool isLaftButtonClicked;
    public bool playSoundOnce;
    public bool isshowLiveScore;

    public bool reverse;
    private float PlateOffset, StartTime;

    /// <summary>
    /// Static, so one value is shared by every instance of this class rather than kept per object.
    /// </summary>
    public static int CurrentStarCount;

    private bool isShowStoryObjectives;

    public int tempSpinDirection;
    public int BowlerSideChange;

    public int Story_FourCount;
    public int Story_SixCount;
    public int Story_WicketCount;

    public bool Story_Objective_1;
    public bool Story_Objective_2;

    public bool Challenge_Batting_Objective_1;
    public bool Challenge_Batting_Objective_2;


    public bool Challenge_Bowling_Objective_1;
    public bool Challenge_Bowling_Objective_2;

    public bool Challenge_Main_Objective;
    public bool Challenge_Bowling_Main_Objective;



    public int BattingChallenges_FourCount;
    public int BattingChallenges_SixCount;
    public int BattingChallenges_HattrikFourCount;
    public int BattingChallenges_HattrikSixCount;
    public int BattingChallenges_PartnerShipRuns;
    public int BattingChallenges_IndividualBatsmanRun;

    public int BowlingChallenge_HitCount;
    public int BowlingChallenge_WicketCount;

    /// <summary>
    /// Dividing by 255f turns 0–255 channel values into the 0–1 range that UnityEngine.Color
    /// expects.
    /// </summary>
    public Color fumModeColor = new Color(0, 210 / 255f, 255 / 255f);
    public Color fumModeBestColor = new Color(10 / 255f, 36 / 255f, 50 / 255f);
    public int Previous_Runs;
    public int Runs_GemCount;
    public bool isSelectPowerUp;
    public bool moveDown;
    public int x, y;


    private bool playerWinToss;

    private bool opponentSelectToBat;
    public int TossCount;

    public bool isBat;

    public bool isStartPlayingFunMode;

    public int waittoTap;
    public int waittoChangeSide;
    private bool isShowInstructionPopUp;

    private bool reverse1;

    private bool isObjectiveAchieved;
    private float PlateOffset1;

    public bool AIRunDecision;
    public bool isShowTapToPlay;

    public int HitScoreDifference;


    public bool isOneRun;

    /// <summary>
    /// Finds the scene's InGamecontroller on first use and caches it in _instance; if none exists
    /// the getter returns null and searches again on the next call.
    /// </summary>
    public static InGamecontroller SharedInstance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(InGamecontroller)) as InGamecontroller;
            }
            return _instance;
        }
    }

    /// <summary>
    /// Replaces the sequence lists with new empty ones, so nothing set on them before Awake carries
    /// into play.
    /// </summary>
    void Awake()
    {
        BallsTypeList = new ArrayList();
        WicketSequenceList = new ArrayList();
        SixSequenceList = new ArrayList();
        FourSequenceList = new ArrayList();
        RunsSequenceList = new ArrayList();
        // Calls chekForTimeScale by its name string 0.1 seconds after Awake and then every 3
        // seconds; renaming that method silently stops these calls.
        InvokeRepeating("chekForTimeScale", 0.1f, 3f);
    }


    /// <summary>
    /// When GameManager expects normal speed (TimeScale 1) but the engine clock is paused
    /// (Time.timeScale 0), it restores speed through GameManager and sets the global game state
    /// back to INGAME.
    /// </summary>
    void chekForTimeScale()
    {
        if (GameManager.SharedInstance.TimeScale == 1 && Time.timeScale == 0)
        {
            if (GameManager.SharedInstance != null)
            {
                GameManager.SharedInstance.setTimeScale(1f);
                GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
            }
        }
    }

    void OnEnable()
    {
    }

    /// <summary>
    /// Saving runs only while _instance holds a reference; Start clears it, so a save happens only
    /// if SharedInstance was used after Start. The cache is cleared afterwards either way.
    /// </summary>
    void OnDestroy()
    {
        if (_instance != null)
        {
            SaveIngameMatchPrefs();
        }
        _instance = null;
    }

    // Use this for initialization
    void Start()
    {
        // Clearing the cached reference makes the next SharedInstance access search the scene
        // again.
        _instance = null;
        // Every per-mode key read below is built by putting this string in front of the key name.
        DataPrefix = PlayerPrefs.GetString("DataPrefix");

        string prefix = string.Empty;

        // Batsman clips load first, before any branch below, so they are in place on both the
        // resume and new-match paths.
        loadBatsManClips();
        // Each branch marks a mode-specific save-popup key and sets "GroupNormal" to 1. Because
        // all three branches do this, a later resetGameStartVariables call from Start always takes
        // its DataPrefix branch.
        if (GameManager.SharedInstance.isPlayingTournament)
        {
            PlayerPrefs.SetInt("TisShowGameSaveDataPopup", 1);
            PlayerPrefs.SetInt("isPlayingTournamentSET", 1);
            PlayerPrefs.SetInt("GroupNormal", 1);
        }
        else if (GameManager.SharedInstance.isFunMode)
        {
            PlayerPrefs.SetInt("HisShowGameSaveDataPopup", 1);
            PlayerPrefs.SetInt("isFunModeSET", 1);
            PlayerPrefs.SetInt("GroupNormal", 1);

        }
        else
        {
            PlayerPrefs.SetInt("QisShowGameSaveDataPopup", 1);
            PlayerPrefs.SetInt("GroupNormal", 1);
        }


        // Resume path: rebuild a match in progress from saved "...SET" keys. Here prefix equals
        // DataPrefix, so both key styles read from the same save.
        if (GameManager.SharedInstance.IngameFlag)
        {
            prefix = DataPrefix;

            if (GameManager.SharedInstance.isFunMode)
            {
                PlayerPrefs.SetInt("isFunModeSET", 1);
            }
            // The saved ground index picks a prefab name from GameManager.GROUND; ground 0 then
            // gets the sunny skybox and any other ground the night skybox.
            Instantiate(Resources.Load("Prefabs/Stadium/" + GameManager.SharedInstance.GROUND[PlayerPrefs.GetInt(prefix + "GroundIndexSET")]) as GameObject);
            if (PlayerPrefs.GetInt(prefix + "GroundIndexSET") == 0)
            {
                RenderSettings.skybox = Resources.Load("SkyBox/Sunny3 Skybox") as Material;
            }
            else
            {
                RenderSettings.skybox = Resources.Load("SkyBox/StarryNight Skybox") as Material;
            }
            // If none of the three saved mode flags is set, this branch runs. The three mode flags
            // therefore come out false here, and the batting side is also copied to the plain
            // "isPlayerBatting" key that the other branch reads.
            if (PlayerPrefs.GetInt(prefix + "isBowlingOnlySET") == 0 && PlayerPrefs.GetInt(prefix + "isBattingOnlySET") == 0 && PlayerPrefs.GetInt(prefix + "isBattingBowlingSET") == 0)
            {
                isBowlingOnly = PlayerPrefs.GetInt(prefix + "isBowlingOnlySET") == 0 ? false : true; ;
                isBattingOnly = PlayerPrefs.GetInt(prefix + "isBattingOnlySET") == 0 ? false : true;
                isBattingBowling = PlayerPrefs.GetInt(prefix + "isBattingBowlingSET") == 0 ? false : true;
                isPlayerBatting = PlayerPrefs.GetInt(prefix + "isPlayerBattingSET") == 0 ? false : true;

                PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", isPlayerBatting ? 1 : 0);

            }
            else
            {
                // At least one "...SET" mode flag is set, so the mode and batting side come from
                // the plain keys under DataPrefix instead.
                isBowlingOnly = PlayerPrefs.GetInt(DataPrefix + "isBowlingOnly") == 0 ? false : true; ;
                isBattingOnly = PlayerPrefs.GetInt(DataPrefix + "isBattingOnly") == 0 ? false : true;
                isBattingBowling = PlayerPrefs.GetInt(DataPrefix + "isBattingBowling") == 0 ? false : true;
                isPlayerBatting = PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0 ? false : true;
            }

            TotalOversToPlay = PlayerPrefs.GetInt(prefix + "TotalOversToPlaySET");
            TotalWicketCount = PlayerPrefs.GetInt(prefix + "TotalWicketCountSET");
            NoOfOversDone = PlayerPrefs.GetInt(prefix + "NoOfOversDoneSET");

            TotalGameExtras = PlayerPrefs.GetInt(prefix + "TotalGameExtrasSET");
            WicketCount = PlayerPrefs.GetInt(prefix + "WicketCountSET");
            RunRate = PlayerPrefs.GetFloat(prefix + "RunRateSET");
            NoOfBallsThrown = PlayerPrefs.GetInt(prefix + "NoOfBallsThrownSET");
            goodBallCnt = PlayerPrefs.GetInt(prefix + "goodBallCnt");
            OverExtras = PlayerPrefs.GetInt(prefix + "OverExtrasSET");

            inningChange = PlayerPrefs.GetInt(prefix + "inningChange") == 0 ? false : true;
            MatchEnd = PlayerPrefs.GetInt(prefix + "MatchEnd") == 0 ? false : true;

            runsRequireToWin = PlayerPrefs.GetInt(prefix + "runsRequireToWin");
            ballsRemaining = PlayerPrefs.GetInt(prefix + "ballsRemaining");
            // if it is Tournament then dont take teams from Ingame Pref
            if (!GameManager.SharedInstance.isPlayingTournament)
            {
                GameManager.SharedInstance.playerTeamIndex = PlayerPrefs.GetInt(prefix + "playerTeamIndexSET");
                GameManager.SharedInstance.opponentTeamIndex = PlayerPrefs.GetInt(prefix + "opponentTeamIndexSET");
            }
            GameManager.SharedInstance.BatsManIndex = PlayerPrefs.GetInt(prefix + "BatsmanIndexSET");

            GameManager.SharedInstance.RunnerIndex = PlayerPrefs.GetInt(prefix + "RunnerIndexSET");

            GameManager.SharedInstance.BowlerIndex = PlayerPrefs.GetInt(prefix + "BowlerIndexSET");

            // Restores whether the current batsman was already out when the match was saved.
            BatsmanScript.SharedInstance.isBatsManOut = PlayerPrefs.GetInt(prefix + "isBatsManOutSET") == 0 ? false : true;

            // Called here and again inside the target-rolling block below, before "Total_level" is
            // read.
            GameManager.SharedInstance.SetGameLevel();

            if (PlayerPrefs.GetInt(prefix + "TargetRunsSET") > 0)
            {
                TargetRuns = PlayerPrefs.GetInt(prefix + "TargetRunsSET");
            }
            else
            {

                #region checkDifficulty
                GameManager.SharedInstance.SetGameLevel();

                // Total_level up to 5 gives index 0, up to 10 gives 1, up to 15 gives 2; above 15
                // the stored DifficultyIndex is left as it was.
                if (PlayerPrefs.GetInt("Total_level") <= 5)
                    PlayerPrefs.SetInt("DifficultyIndex", 0);
                else
                if (PlayerPrefs.GetInt("Total_level") <= 10)
                    PlayerPrefs.SetInt("DifficultyIndex", 1);
                else
                if (PlayerPrefs.GetInt("Total_level") <= 15)
                    PlayerPrefs.SetInt("DifficultyIndex", 2);

                //                   Easy      Medium       Hard
                float[] difficultyLevel = { 7.40f, 8.5f, 8.8f, 10f, 12f, 18f };

                // Each difficulty takes two neighbouring entries as a run-rate range. For index 0
                // the lower bound is 7.40 and the upper is 8.5 + 1 = 9.5; with 5 overs the target
                // falls between (int)37.0 = 37 and (int)47.5 = 47.
                float difficultyLower = difficultyLevel[PlayerPrefs.GetInt("DifficultyIndex") * 2];
                float difucultyUpper = difficultyLevel[(PlayerPrefs.GetInt("DifficultyIndex") * 2) + 1] + 1;

                // The rate is multiplied by the stored over count under DataPrefix. In this branch
                // prefix equals DataPrefix, so this reads the same save as the other keys.
                TargetRuns = (int)(UnityEngine.Random.Range(difficultyLower, difucultyUpper) * PlayerPrefs.GetInt(DataPrefix + "TotalOversToPlay"));


                // Both keys are written, so on the next resume the positive "TargetRunsSET" value
                // is reused instead of rolling again.
                PlayerPrefs.SetInt(prefix + "TargetRuns", TargetRuns);
                PlayerPrefs.SetInt(prefix + "TargetRunsSET", TargetRuns);
                #endregion
            }

            CurrentMatchRuns = PlayerPrefs.GetInt(prefix + "CurrentMatchRunsSET");


            // Fielding positions load before fielder scripts, the same order used on every
            // new-match path.
            loadFieldingPositions();
            loadFielderScripts();

            if (GameManager.SharedInstance.isPlayingTournament)
            {
                TournamentWicketCount = PlayerPrefs.GetInt(prefix + "TournamentWicketCountSET");
            }

            GameManager.SharedInstance.isLoading = false;
            // Looks the stumps up by the name Unity gives a spawned clone, so it finds them only
            // if the stadium prefab just created contains an object with that exact name.
            StumpsObject = GameObject.Find("Stumps_Batsman(Clone)");


            // The per-event sequence lists start empty on resume; only BallsTypeList is rebuilt
            // further down.
            WicketSequenceList.Clear();
            FourSequenceList.Clear();
            SixSequenceList.Clear();
            RunsSequenceList.Clear();

            // isMatchDraw and isPlayerTeamWin are not read from prefs on this path, so GameManager
            // receives whatever these fields hold at this point.
            GameManager.SharedInstance.isMatchDraw = isMatchDraw;
            GameManager.SharedInstance.isPlayerTeamWin = isPlayerTeamWin;
            GameManager.SharedInstance.isPlayerBatting = isPlayerBatting;
            GameManager.SharedInstance.isBattingOnly = isBattingOnly;
            GameManager.SharedInstance.isBowlingOnly = isBowlingOnly;
            GameManager.SharedInstance.isBattingBowling = isBattingBowling;
            GameManager.SharedInstance.CurrentMatchRuns = CurrentMatchRuns;
            GameManager.SharedInstance.TargetRuns = TargetRuns;
            // Fun mode always forces back view and button controls, and reads its ball counters
            // from keys without the prefix.
            if (GameManager.SharedInstance.isFunMode)
            {
                GameManager.SharedInstance.isBackview = true;
                GameManager.SharedInstance.isButtonMode = true;
                GameManager.SharedInstance.isJoyStickMode = false;

                no_FunBallsPlayed = PlayerPrefs.GetInt("no_FunBallsPlayedSET");
                BatsmanScript.SharedInstance.isBatsManOut = PlayerPrefs.GetInt(DataPrefix + "isBatsManOutSET") == 0 ? false : true;

                no_oldFunBallPlayed = PlayerPrefs.GetInt("no_oldFunBallPlayedSET");
                no_oldMatchRuns = PlayerPrefs.GetInt("no_oldMatchRunsSET");
            }
            else
            {
                // Any nonzero cameraCount turns back view on.
                GameManager.SharedInstance.isBackview = GameManager.SharedInstance.cameraCount == 0 ? false : true;

                // controlCount 1 selects buttons and 2 selects the joystick; 0 clears both flags;
                // any other value leaves both flags as they were.
                switch (GameManager.SharedInstance.controlCount)
                {
                    case 0:
                        GameManager.SharedInstance.isButtonMode = false;
                        GameManager.SharedInstance.isJoyStickMode = false;
                        break;
                    case 1:
                        GameManager.SharedInstance.isButtonMode = true;
                        GameManager.SharedInstance.isJoyStickMode = false;
                        break;
                    case 2:
                        GameManager.SharedInstance.isButtonMode = false;
                        GameManager.SharedInstance.isJoyStickMode = true;
                        break;
                    default:
                        break;
                }
            }

            BallsTypeList.Clear();
            // The loop runs once per saved index, reading each BALL_TYPE as an int under the
            // literal key text "BallsTypeList.ToString()" followed by the index; a saved count of
            // 0 leaves the list empty.
            for (int i = 0; i < PlayerPrefs.GetInt(prefix + "BallsTypeList.Count"); i++)
            {
                BallsTypeList.Add((BALL_TYPE)PlayerPrefs.GetInt(prefix + "BallsTypeList.ToString()" + i));
            }

            // A resumed match enters FUN in fun mode and LOAD_OLD otherwise, after all saved
            // values above are in place.
            setCurrentInGameStateTo(GameManager.SharedInstance.isFunMode ? INGAME_STATES.FUN : INGAME_STATES.LOAD_OLD);
        }
        else
        {
            // New-match path: only the mode flags come from prefs, and the match counters are
            // zeroed by resetGameStartVariables in each branch below.
            isBowlingOnly = PlayerPrefs.GetInt(DataPrefix + "isBowlingOnly") == 0 ? false : true; ;
            isBattingOnly = PlayerPrefs.GetInt(DataPrefix + "isBattingOnly") == 0 ? false : true;
            isBattingBowling = PlayerPrefs.GetInt(DataPrefix + "isBattingBowling") == 0 ? false : true;

            // Clears this mode's "CoinsAdded" marker at the start of each new match.
            PlayerPrefs.SetInt(DataPrefix + "CoinsAdded", 0);
            isDisplayHud = false;

            // Prefix "S": for a nonzero ground no skybox is assigned, so the one already in
            // RenderSettings stays.
            if (PlayerPrefs.GetString("DataPrefix") == "S")
            {
                Instantiate(Resources.Load("Prefabs/Stadium/" + GameManager.SharedInstance.GROUND[PlayerPrefs.GetInt(DataPrefix + "GroundIndex")]) as GameObject);
                NoOfBallsThrown = 0;

                loadFieldingPositions();
                loadFielderScripts();

                if (PlayerPrefs.GetInt(DataPrefix + "GroundIndex") == 0)
                {
                    RenderSettings.skybox = Resources.Load("SkyBox/Sunny3 Skybox") as Material;
                }

                TotalWicketCount = PlayerPrefs.GetInt("TotalWicketCount");
                GameManager.SharedInstance.isLoading = false;
                resetGameStartVariables();
                MatchEnd = false;

                // A stored 0 means the tutorial has not been marked done, so it is shown.
                showBowlingTutorial = PlayerPrefs.GetInt("showBowlingTutorial") == 0 ? true : false;
                showBattingtutorial = PlayerPrefs.GetInt("showBattingtutorial") == 0 ? true : false;
                showFunModeTutorial = PlayerPrefs.GetInt("showFunModeTutorial") == 0 ? true : false;

                StumpsObject = GameObject.Find("Stumps_Batsman(Clone)");
            }
            else
            if (PlayerPrefs.GetString("DataPrefix") == "C")
            {
                // Both challenge sub-branches do the same setup and differ only in their log
                // message; the choice follows the current isPlayerBatting field.
                if (isPlayerBatting)
                {
                    //using same code for Challenge Batting mode and challengs Bowling mode
                    Debug.Log("Challenges Batting Mode");

                    Instantiate(Resources.Load("Prefabs/Stadium/" + GameManager.SharedInstance.GROUND[PlayerPrefs.GetInt(DataPrefix + "GroundIndex")]) as GameObject);

                    NoOfBallsThrown = 0;

                    loadFieldingPositions();
                    loadFielderScripts();

                    if (PlayerPrefs.GetInt(DataPrefix + "GroundIndex") == 0)
                    {
                        RenderSettings.skybox = Resources.Load("SkyBox/Sunny3 Skybox") as Material;
                    }

                    TotalWicketCount = PlayerPrefs.GetInt("TotalWicketCount");
                    GameManager.SharedInstance.isLoading = false;
                    resetGameStartVariables();
                    MatchEnd = false;


                    showBowlingTutorial = PlayerPrefs.GetInt("showBowlingTutorial") == 0 ? true : false;
                    showBattingtutorial = PlayerPrefs.GetInt("showBattingtutorial") == 0 ? true : false;
                    showFunModeTutorial = PlayerPrefs.GetInt("showFunModeTutorial") == 0 ? true : false;

                    StumpsObject = GameObject.Find("Stumps_Batsman(Clone)");
                }
                else
                {
                    Debug.Log("Challenges Bowling Mode");

                    Instantiate(Resources.Load("Prefabs/Stadium/" + GameManager.SharedInstance.GROUND[PlayerPrefs.GetInt(DataPrefix + "GroundIndex")]) as GameObject);

                    NoOfBallsThrown = 0;

                    loadFieldingPositions();
                    loadFielderScripts();

                    if (PlayerPrefs.GetInt(DataPrefix + "GroundIndex") == 0)
                    {
                        RenderSettings.skybox = Resources.Load("SkyBox/Sunny3 Skybox") as Material;
                    }

                    TotalWicketCount = PlayerPrefs.GetInt("TotalWicketCount");
                    GameManager.SharedInstance.isLoading = false;
                    resetGameStartVariables();
                    MatchEnd = false;


                    showBowlingTutorial = PlayerPrefs.GetInt("showBowlingTutorial") == 0 ? true : false;
                    showBattingtutorial = PlayerPrefs.GetInt("showBattingtutorial") == 0 ? true : false;
                    showFunModeTutorial = PlayerPrefs.GetInt("showFunModeTutorial") == 0 ? true : false;

                    StumpsObject = GameObject.Find("Stumps_Batsman(Clone)");
                }
            }
            else
            {
                // Any other prefix: unlike "S" and "C", this path sets the night skybox for
                // nonzero grounds and restores the tournament wicket count when a tournament is
                // running.
                Instantiate(Resources.Load("Prefabs/Stadium/" + GameManager.SharedInstance.GROUND[PlayerPrefs.GetInt(DataPrefix + "GroundIndex")]) as GameObject);

                NoOfBallsThrown = 0;

                loadFieldingPositions();
                loadFielderScripts();

                showBowlingTutorial = PlayerPrefs.GetInt("showBowlingTutorial") == 0 ? true : false;
                showBattingtutorial = PlayerPrefs.GetInt("showBattingtutorial") == 0 ? true : false;
                showFunModeTutorial = PlayerPrefs.GetInt("showFunModeTutorial") == 0 ? true : false;
                if (PlayerPrefs.GetInt(DataPrefix + "GroundIndex") == 0)
                {
                    RenderSettings.skybox = Resources.Load("SkyBox/Sunny3 Skybox") as Material;
                }
                else
                {
                    RenderSettings.skybox = Resources.Load("SkyBox/StarryNight Skybox") as Material;
                }

                if (GameManager.SharedInstance.isPlayingTournament)
                {
                    TournamentWicketCount = PlayerPrefs.GetInt("TournamentWicketCount");
                }
                TotalWicketCount = PlayerPrefs.GetInt("TotalWicketCount");
                GameManager.SharedInstance.isLoading = false;
                resetGameStartVariables();
                MatchEnd = false;

                showBowlingTutorial = PlayerPrefs.GetInt("showBowlingTutorial") == 0 ? true : false;
                showBattingtutorial = PlayerPrefs.GetInt("showBattingtutorial") == 0 ? true : false;
                showFunModeTutorial = PlayerPrefs.GetInt("showFunModeTutorial") == 0 ? true : false;

                StumpsObject = GameObject.Find("Stumps_Batsman(Clone)");
            }

            // A new match enters FUN in fun mode and BASIC otherwise.
            setCurrentInGameStateTo(GameManager.SharedInstance.isFunMode ? INGAME_STATES.FUN : INGAME_STATES.BASIC);
        }
    }


    /// <summary>
    /// Resets the match to its opening state: drops the bowler, batsman and runner references,
    /// zeroes score and achievement counters, and copies the mode and score fields into
    /// GameManager. Start calls it on each new-match branch.
    /// </summary>
    public void resetGameStartVariables()
    {
        // Nulling these references means the bowler, batsman and runner must be assigned again
        // before play can use them.
        BowlerScript.SharedInstance.BowlerObject = null;
        BatsmanScript.SharedInstance.BatsmanObject = null;
        BatsmanScript.SharedInstance.RunnerObject = null;
        BatsmanScript.SharedInstance.isBatsManOut = false;



        // Clears the saved out flag under DataPrefix for the normal group, IPL and QC, and
        // otherwise under the fixed "WisBatsManOutSET" key.
        if (PlayerPrefs.GetInt("GroupNormal") == 1 || DataPrefix.Equals("IPL") || DataPrefix.Equals("QC"))
        {
            PlayerPrefs.SetInt(DataPrefix + "isBatsManOutSET", 0);
        }
        else
        {
            PlayerPrefs.SetInt("WisBatsManOutSET", 0);
        }
        NoOfOversDone = 0;
        TotalGameExtras = 0;
        WicketCount = 0;
        RunRate = 0;
        NoOfBallsThrown = 0;
        goodBallCnt = 0;
        OverExtras = 0;

        // Only these four Check_ flags are re-armed; the other Check_ flags keep their current
        // values.
        Check_RAISE_TO_BAT = true;
        Check_QUICK_HITTER = true;
        Check_RUN_MACHINE = true;
        Check_MASTER_BLASTER = true;

        THE_DESOLATOR_overWicketCount = 0;
        THE_WRECKING_BALL_overWicketCount = 0;

        sixHitCount_POWER_HITTER = 0;
        sixHitCount_ThunderBlade = 0;
        fourHitCount_serialHitter = 0;
        fourHitCount_BoundaryBlaster = 0;

        HatrickCount = 0;
        FourHatrickCount = 0;
        SixHatrickCount = 0;
        Temp4sHattrik = 0;
        Temp6sHattrik = 0;


        // Zeroing TargetRuns here means the copy sent to GameManager below is 0 until a target is
        // set again.
        TargetRuns = 0;
        CurrentMatchRuns = 0;


        BallsTypeList.Clear();
        WicketSequenceList.Clear();
        SixSequenceList.Clear();
        FourSequenceList.Clear();
        RunsSequenceList.Clear();

        // isMatchDraw and isPlayerTeamWin are not reset here, so GameManager receives their
        // current values.
        GameManager.SharedInstance.isMatchDraw = isMatchDraw;
        GameManager.SharedInstance.isPlayerTeamWin = isPlayerTeamWin;
        GameManager.SharedInstance.isPlayerBatting = isPlayerBatting;
        GameManager.SharedInstance.isBattingOnly = isBattingOnly;
        GameManager.SharedInstance.isBowlingOnly = isBowlingOnly;
        GameManager.SharedInstance.isBattingBowling = isBattingBowling;
        GameManager.SharedInstance.CurrentMatchRuns = CurrentMatchRuns;
        GameManager.SharedInstance.TargetRuns = TargetRuns;

        // The player-select screen is requested at every fresh start, and fun-mode play is marked
        // as not yet begun.
        showPlayerSelectScreenAtStart = true;
        isStartPlayingFunMode = false;
        // Fun mode restarts the ball counter at 0 but reloads the earlier fun-mode totals from
        // prefs, while other modes set the view and controls from cameraCount and controlCount.
        if (GameManager.SharedInstance.isFunMode)
        {
            GameManager.SharedInstance.isBackview = true;
            GameManager.SharedInstance.isButtonMode = true;
            GameManager.SharedInstance.isJoyStickMode = false;

            no_FunBallsPlayed = 0;
            no_oldFunBallPlayed = PlayerPrefs.GetInt("no_oldFunBallPlayedSET");
            no_oldMatchRuns = PlayerPrefs.GetInt("no_oldMatchRunsSET");
        }
        else
        {
            no_FunBallsPlayed = 0; // reset in all cases so that it doesn't keep the old value

            GameManager.SharedInstance.isBackview = GameManager.SharedInstance.cameraCount == 0 ? false : true;

            // Same mapping as in Start: 1 selects buttons, 2 the joystick, 0 clears both, and
            // other values change nothing.
            switch (GameManager.SharedInstance.controlCount)
            {
                case 0:
                    GameManager.SharedInstance.isButtonMode = false;
                    GameManager.SharedInstance.isJoyStickMode = false;
                    break;
                case 1:
                    GameManager.SharedInstance.isButtonMode = true;
                    GameManager.SharedInstance.isJoyStickMode = false;
                    break;
                case 2:
                    GameManager.SharedInstance.isButtonMode = false;
                    GameManager.SharedInstance.isJoyStickMode = true;
                    break;
                default:
                    break;
            }
        }
    }
}
