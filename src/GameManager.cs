/*
 * Holds the game's long-lived state in one persistent MonoBehaviour. Awake keeps the first
 * instance alive across scene loads, destroys later copies and attaches a GUIManager to the
 * surviving object. SharedInstance and the static current both give other code a way to reach it.
 * Most of the class is data: lookup tables for challenges, story matches, store items,
 * achievements and coin amounts, plus public flags, counters and GUI scroll values. Many tables
 * are parallel, meaning one index describes the same item in each, so they must be edited
 * together.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

using Firebase.Messaging;

public partial class GameManager : MonoBehaviour
{
	public string faceBookPostMsg = string.Empty;

	public Transform  myTransform;
	
	public string apk_version="1.1",app_name="Draralor Weltara Official Cricket Game";
	//list with new color variable 
	public Color newGameFontColor;

	//splash screen display variable
	public bool showSplash;
	
	public static bool issavedata;
	
	/// <summary>
	/// These string-to-string dictionaries start empty. Reading an absent key through the indexer
	/// throws KeyNotFoundException, so lookups need a prior ContainsKey or TryGetValue.
	/// </summary>
	Dictionary<string,string> Team_IPL = new Dictionary<string,string>();
    Dictionary<string,string> Team_Test = new Dictionary<string,string>();
	Dictionary<string,string> Team_Story1 = new Dictionary<string,string>();
    Dictionary<string,string> Team = new Dictionary<string,string>();
    Dictionary<string,string> BatsMan_Type = new Dictionary<string,string>();
    Dictionary<string,string> BatsMan_StrikeRate = new Dictionary<string, string>();
    Dictionary<string,string> Run_Rate = new Dictionary<string,string>();
    Dictionary<string,string> Bowler_Type = new Dictionary<string,string>();
    Dictionary<string,string> Bowler_Average = new Dictionary<string,string>();
    Dictionary<string,string> Bowler_Bowling_Type = new Dictionary<string,string>();
    
	 AndroidJavaClass jc ;
	 AndroidJavaObject jo ;
	
   /// <summary>
   /// The ArrayList elements here and in the other ArrayList fields are typed as object, so readers
   /// must cast each element to its real type.
   /// </summary>
   public   ArrayList TEAMS = new ArrayList();

	public ArrayList TEAMS_STORY1 = new ArrayList();
   	public ArrayList TEAMS_TEST = new ArrayList();
	public ArrayList TEAMS_IPL = new ArrayList();
	/// <summary>
	/// overs and OversLimit are six-entry tables read by the same index, for example index 3 gives
	/// 20 from overs and 4 from OversLimit. A length change in one must be matched in the other.
	/// </summary>
	public  int[] overs = new int[]{ 3,5, 10, 20, 50, 3000};
	public int[] OversLimit = new int[] { 1,2,3, 4, 10, 500 };
	
	public int Total_level;
	string postscore;
	
	public bool isTouchedorNot=false;
	//new integer varibale to store game instannce count
	public int gameInstallCount;
	
	public bool ResetDataBase=false;
	
	public float StartTime;
    private string ResponseString;
    private int isShowMenu;
    private string Status;
    public string FCM_Token;
   
    private string MoMagicResponseString;
	
    /// <summary>
    /// Cache filled lazily by SharedInstance. It is a separate field from current, which Awake
    /// assigns, so the two can refer to different objects.
    /// </summary>
    private static GameManager _instance = null;
 
    //Get Instance of Controller Scene Object
    //we will use this variable to access controller class globaly everywhere 
    public static GameManager SharedInstance 
    {
        get
        {
            // Unity overloads == for UnityEngine objects, so a destroyed cached instance also
            // compares equal to null and triggers a fresh FindObjectOfType search. The getter
            // returns null when no GameManager exists in the loaded scenes.
            if (_instance == null) _instance = FindObjectOfType(typeof(GameManager)) as GameManager;
            return _instance;
        }
    }
	
	/// <summary>
	/// Awake sets this to the first GameManager that survives and compares later instances against
	/// it to decide which ones to destroy.
	/// </summary>
	public static GameManager current;

	public bool stopAllCoroutine=false;
	
	public int TotalCoinsEarned;
	
    /// <summary>
    /// Runs once per instance. When current already holds a different GameManager, this object's
    /// whole GameObject is destroyed. Otherwise the object is kept across scene loads, becomes
    /// current, caches its transform and gains a GUIManager if it lacks one. The sleep-timeout and
    /// multitouch lines after the branch run in both cases.
    /// </summary>
    public void Awake()
    {	
		UnityEngine.Input.multiTouchEnabled=false;
		// Replaces the GUIStyle that the textStyle field initializer created with a fresh one each
		// time Awake runs.
		textStyle=new GUIStyle();
		
		if (current != null && current != this )
		{
			
		Destroy(gameObject);
	       
		} else {
			
	        DontDestroyOnLoad(gameObject);
			current = this;
			myTransform =transform;
			// The component check keeps the object at one GUIManager when Awake runs on an object
			// that already carries one.
			if(myTransform.gameObject.GetComponent<GUIManager>()==null)
			{
				myTransform.gameObject.AddComponent<GUIManager>();
			}
			
		}
		
		 // NeverSleep stops the device from dimming or locking the screen while the app runs.
		 UnityEngine.Screen.sleepTimeout=UnityEngine.SleepTimeout.NeverSleep;
	 UnityEngine.Input.multiTouchEnabled=false;
    }
	

    /// <summary>
    /// Sets isShowMenu to 1 whether or not Application.internetReachability reports NotReachable,
    /// so the result does not depend on connectivity.
    /// </summary>
    private void CheckForAnalytics()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable )
        {
            isShowMenu = 1;
        }
        else
        {
            isShowMenu = 1;
        }
    }
	public int RevivePopUp_Count=0;
	
	public bool isCoinsLess;
	
	public bool isAutoBowling;
	public bool isRetainFromVideo=false;
	
	public int btnClickCount=0;
	
	private int[] DeductCoins = new int[]{500,1000,1500,2000, 2500,3000};

	//QuickChallenge
	public bool isBattingChallenge;

	public bool isBowlingChallenge;
	
	public int Batting_Challenges_Count;
    public int Bowling_Challenges_Count;

	/// <summary>
	/// All batting challenges share this one mode value. 3 multiplied by 6 gives the 18 balls
	/// quoted in every ChallengeMode_Batting_Objective entry.
	/// </summary>
	public int Challenges_Batting_Mode=3;
	
	/// <summary>
	/// The ten-entry tables from here through BattingChallenge_DeductCoins are read by one
	/// challenge index. For example, index 1 pairs a target of 43 with a reward of 750 and a
	/// deduction of 350.
	/// </summary>
	public int[] ChallengeMode_Batting_TargetRuns = new int[]{30,43,50,50,50,55,60,60,65,65};
	
	/// <summary>
	/// Each text repeats the run figure from ChallengeMode_Batting_TargetRuns at the same index, so
	/// a changed target needs its text changed too.
	/// </summary>
	public string[] ChallengeMode_Batting_Objective = new string[]{"30 Runs in 18 Balls","43 Runs in 18 Balls","50 Runs in 18 Balls","50 Runs in 18 Balls","50 Runs in 18 Balls","55 Runs in 18 Balls","60 Runs in 18 Balls","60 Runs in 18 Balls","65 Runs in 18 Balls","65 Runs in 18 Balls"};
	
	public string[] ChallengeMode_Batting_PrimaryObjective = new string[]{"Minimum Fours Required = 2","Minimum Fours Required = 4","Minimum Fours Required = 5","Hat-trick of Fours = 1","Hat-trick of Sixes = 1","Hat-trick of Fours = 1","Hat-trick of Fours = 2","Hat-trick of Sixes = 2","Individual Batsman Runs = 50","Minimum Fours Required = 10"};
	
	public string[] ChallengeMode_Batting_SecondaryObjective = new string[]{"Minimum Sixes required = 2","Minimum Sixes required = 3","Minimum Sixes required = 3","Partnership Runs = 45","Partnership Runs = 50","Hat-trick of Sixes = 1","Partnership Runs = 50","Individual Batsman Runs = 50","Partnership Runs = 60","Individual Batsman Runs = 50"};
	
	
	public int[] BattingChallenge_RewardToGive = new int[]{500,750,1000,1250,1500,2000,2250,2500,3000,3500};
	public int[] BattingChallenge_DeductCoins = new int[]{250,350,500,650,750,1000,1150,1250,1500,1750};
	
	/// <summary>
	/// Public GameObject arrays are serialized, so their elements are assigned in the Unity
	/// Inspector rather than in code.
	/// </summary>
	public GameObject[] BattingChallenges_Lock;
	
	/// <summary>
	/// The five-entry bowling tables from here through BowlingChallenge_DeductCoins share one
	/// index. Each mode value times 6 equals the ball count in ChallengeMode_Bowling_ChallengeLimit
	/// at that index, for example index 4 gives 2 × 6 = 12 balls.
	/// </summary>
	public int[] Challenges_Bowling_Mode = new int[]{3,3,1,1,2};
	
	public int[] ChallengeMode_Bowling_TargetRuns = new int[]{30,43,50,50,50};
	
	public string[] ChallengeMode_Bowling_ChallengeName = new string[]{"Easy Challenge","Pressure Challenge","Maiden Over Challenge","3 Wicket Challenge","2 Over Challenge"};
	
	public string[] ChallengeMode_Bowling_ChallengeReward = new string[]{"Coins Based","Coins Based","Coins Based","Coins Based","Coins Based"};
	
	public string[] ChallengeMode_Bowling_ChallengeObjective = new string[]{"Not Exceed More than 5 Hit","Not Exceed More than 3 Hit","Not Exceed A Single Hit","Required 3 Wickets in an Over","Not Exceed More than 4 Hit"};
	
	public string[] ChallengeMode_Bowling_ChallengeLimit = new string[]{"Balls = 18","Balls = 18","Balls = 6","Balls = 6","Balls = 12"};
	
	public int[] BowlingChallenge_RewardToGive = new int[]{500,750,1500,2000,3000};
	
	public int[] BowlingChallenge_DeductCoins = new int[]{250,350,750,1000,1500};
	
	public GameObject[] BowlingChallenges_Lock;
	
	public ToggleAction[] buttonList;
	private ToggleAction toggleBtn;
	int purchasedBalls;
	int currentIndex;

	/// <summary>
	/// ballCount and rewardList are six-entry tables read by the same index, for example index 3
	/// pairs 28 with 150.
	/// </summary>
	private int[] ballCount=new int[]{5,12,20,28,36,50};
	
	private int[] rewardList=new int[]{100,100,100,150,150,200};
	
	
	/////////////////////// BASIC ANIMATION VARIABLES ///////////////////////
	bool isSettingPanelOn=true;
	
	int y1=68;
	
	int Country_Name_Diff = 33;

	int CountryNameDiff=302;
	/////////////////////// BASIC ANIMATION VARIABLES ///////////////////////
	 
	//ScoreBoard - Image Set Values
	
	public int opponentTeamIndex=1;
	
	/// <summary>
	/// TeamNames and Teams_lowerCase both hold eight names, but in different orders and not the
	/// same set. An index into one does not name the same team in the other, for example index 3.
	/// </summary>
	string[] TeamNames=new string[]{"INDIA","PAKISTAN","SOUTH AFRICA","SRI LANKA","NEW ZEALAND","ENGLAND","AUSTRALIA","BANGLADESH"};
	string[] TempGroundName=new string[]{"Eden Garden","Brabourne Stadium","VCA Stadium"};
	 
	//ScoreBoard - Image Set Values
	
	//QUICK MATCH DETAILS
	 int[] CoinsEarn_WhenBattingOnly = new int[]{150,300,500,1000};
	/// <summary>
	/// The batting-only and bowling-only tables hold the same four amounts. The combined table on
	/// the next line is larger at every index, for example 150 against 300 at index 0.
	/// </summary>
	int[] CoinsEarn_WhenBowlingOnly = new int[]{150,300,500,1000};
		int[] CoinsEarn_WhenBatBall = new int[]{300,500,1000,2000};
	
	//QUICK MATCH DETAILS

	//OLD QUICKMATCH VARIABLES
	private int[] bet_QuickMatch = new int[] {100,200,300,400,500,600,700,800,900,1000};

	/// <summary>
	/// Each limit is twice the bet at the same index of bet_QuickMatch, for example a bet of 300
	/// pairs with a limit of 600.
	/// </summary>
	private int[] BetLimit_QuickMatch = new int[] {200,400,600,800,1000,1200,1400,1600,1800,2000};
	//OLD QUICKMATCH VARIABLES

	//OLD TOURNAMENT VARIABLES
	public int[] bet_Tournament = new int[] {1000, 2000, 3000, 4000, 5000, 6000, 7000,8000,9000, 10000};

	/// <summary>
	/// Each limit is again twice the matching bet_Tournament entry, for example 4000 gives 8000.
	/// </summary>
	private int[] BetLimit_Tournament = new int[] {2000, 4000, 6000, 8000, 10000,12000,14000,16000,18000,20000};
	//OLD TOURNAMENT VARIABLES
	
	////////////// NEW GAME PLAY MODE ////////////

  string[] _playmodes=new string[]{"Bat Only","Bowl Only","Both Bat & Ball"};

    Dictionary<string,string> Matches = new Dictionary<string,string>();
	
	public  ArrayList GROUND = new ArrayList();

	Rect touchZone;

	//EULA 
	public Vector2 scrollPosition_EULA;
	/// <summary>
	/// The EULA list keeps its own velocity, touch-end time and selection. The Notice and store
	/// lists have separate copies, so each list's scrolling state stays independent.
	/// </summary>
	float scrollVelocity_EULA=0.0f;
   	float timeTouchPhaseEnded_EULA;
	const float inertiaDuration_EULA=0.5f;
	
	/// <summary>
	/// -1 is below every valid row index, so no row starts out selected.
	/// </summary>
	int selected_EULA = -1;

	
	Rect windowRect_EULA;
	public Vector2 rowSize_EULA;
	public Vector2 windowMargin_EULA; 
	public Vector2 listMargin_EULA;
	
	/// <summary>
	/// Because the field is public, a value set in the Inspector replaces this 127 default. The
	/// same applies to numRows_Notice and its default of 8.
	/// </summary>
	public int numRows_EULA = 127;
	//EULA 
	
	//Notice 
	public Vector2 scrollPosition_Notice;
	float scrollVelocity_Notice=0.0f;
   	float timeTouchPhaseEnded_Notice;
	const float inertiaDuration_Notice=0.5f;
	
	int selected_Notice = -1;

	
	Rect windowRect_Notice;
	public Vector2 rowSize_Notice;
	public Vector2 windowMargin_Notice; 
	public Vector2 listMargin_Notice;
	
	public int numRows_Notice = 8;
	//Notice 
	 
	public bool isInsufficientBal=false;
	public bool isInsufficientBal1=false;
	public bool isInsufficientBal2=false;
	public bool isNotAllowToPlay_IPL=false;
	public bool isShow_Ipl_LiveScore=false;
	public bool isInsufficientBal_New=false;
	public bool reverse=false;


	public string DataPrefix=string.Empty;

	private float PlateOffset=0;
	
	//story mode

	public string[] StoryText = new string[] {  "Being an All-Rounder !! Draralor Weltara scored 128 runs in 312 Balls against North Zone.", "Beltatec opened his account in ODI by taking a wicket of Mohammad Hafeez in the very first ball that he Bowled. Weltara's debut wickets in T20Is, ODIs, and Tests have all been bowled and is the first ever bowler to do so.", "England tour of India at Kochi, Jan 15 2013."
,	"Draralor Weltara had a record partnership with M.S.Dhoni for 9th wicket. He has the highest score by an Indian number 10 on Debut 381st Test.","Beltatec scored a half-century of each Innings of the 1st test of team India’s tour of England in July 2014.He was the second player to do so, batting at number 9, after Peter Siddle","1st Investec Test, India tour of England at Nottingham, Jul 13."
,"23rd match (D/N), Pepsi Indian Premier League at Mumbai, Apr 25.", "1st ODI (D/N), India tour of Bangladesh at Dhaka, Jun 18.", "22nd match (N), Indian Premier League at Hyderabad, Apr 26.",
"52nd match (N), Indian Premier League at Raipur, May 20.", "10th match (N), Indian Premier League at Mumbai, Apr 12.", "The Partnership of 100 run with M.S.Dhoni in ODI is the Highest Partnership for the 8th wicket by India against Sri Lanka in Aug 24.", "2nd ODI (D/N), New Zealand tour of India at Mumbai, Oct 22.", "1st Test, India tour of South Africa at Cape Town, Jan 5-8."
,"3rd Test, India tour of South Africa at Johannesburg, Jan 24-27." 
,"3rd Test, India tour of South Africa at Johannesburg, Jan 24-27."};

	/// <summary>
	/// The story-mode tables from StoryText through StoryMode_PlayCoins_Fee each hold sixteen
	/// entries, one per story match, read by a shared index. Adding or removing a match means
	/// editing every one of them in the same position.
	/// </summary>
	public string[] PrimaryObj = new string[]{"Required 30 Runs in 30 Balls","Minimum Wickets Required = 2 in 54 Balls","Minimum Wickets Required = 3", "Required 38 Runs in 96 Balls","Required 58 Runs in 144 Balls","Minimum Wickets Required = 5 in 30 Balls","Minimum Wickets Required = 3 in 24 Balls","Required 25 Runs in 18 Balls"
,"Required 21 Runs in 6 Balls","Required 13 Runs in 6 Balls","Minimum Wickets Required = 3 in 24 Balls","Required 53 Runs in 36 Balls","Required 26 runs in 12 Balls","Required 25 Runs in 18 Balls"
,"Required 30 Runs in 48 Balls","Required 33 Runs in 48 Balls"};

	public string[] SecondaryObj = new string[]{"Minimum 4's Required = 2 & Minimum 6's Required = 2","Not Exceed More Than 27 Runs","Not Exceed More than 29 Runs","Minimum 4's Required = 4","Minimum 4's Required = 5","Not Exceed More Than 30 Runs","Not Exceed More Than 26 runs","Minimum 4's Required = 2 & Minimum 6's Required = 1","Minimum 4's Required = 3 & Minimum 6's Required = 1","Minimum 4's Required = 2","Not Exceed More than 21 Runs","Minimum 4's Required = 4 & Minimum 6's Required = 1"
,"Minimum 4's Required = 2 & Minimum 6's Required = 1","Minimum 4's Required = 4","Minimum 4's Required = 4","Minimum 4's Required = 2"};
	
	
	public string[] Story_Scoreboard = new string[]{string.Empty,string.Empty,string.Empty,"Score is 534/9","Score is 399/9",string.Empty,string.Empty,"Score is 198/7","Score is 97/8","Score is 145/6",string.Empty,"Score is 178/7",
"Score is 264/7","Score is 184/7","Score is 149/6","Score is 180/6"};

	
	public string[] Story_Result = new string[]{string.Empty,"India Scored 227/6, Pakistan Scored 228/4","India score 285/6, 158 England All Out","Australia 380 All Out, India Scored 572/9 (1st Innings)","India Scored 457 1st Inning","India Scored 457, England Score 496 All Out",
"Mumbai Indians 157/8, Sunrises Hyderabad 137/8","Bangladesh Scored 307 All Out, India 228 All Out","Sunrises Hyderabad Scored 118/8, Rising Pune 94/3","Sunrises Hyderabad Scored 158/7 & Delhi Daredevils Scored 161/4)","Sunrises Hyderabad Scored 158/6, Mumbai Indians Scored 159/6","Sri Lanka Scored 236/8 & India Scored 231/7",
"India Scored 280/8, New Zealand Scored 284/4","South Africe Score 286 All Out, India Scored 209 All Out","India 187 All Out South Africa Scored 194 All Out (1st Innings)","India 247 All Out South africa 177 All Out"};

	/// <summary>
	/// Story_MatchCurrentScore and Story_MatchCurrentScoreWicket hold runs and wickets per match.
	/// For example, index 3 holds 534 and 9, the same figures written in Story_Scoreboard at index
	/// 3.
	/// </summary>
	public int[] Story_MatchCurrentScore = new int[]{243,0,0,534,399,0,0,198,97,145,0,178,264,184,149,180};
	public int[] Story_MatchCurrentScoreWicket = new int[]{6,0,0,9,9,0,0,7,8,6,0,7,7,7,6,6};
	
	/// <summary>
	/// These bowling figures are non-zero exactly at the indices where the batting figures above
	/// are zero (1, 2, 5, 6 and 10). For example, index 1 holds 228 and 6.
	/// </summary>
	public int[] Story_MatchCurrentScoreBowling = new int[]{0,228,285,0,0,457,137,0,0,0,158,0,0,0,0,0};
	public int[] Story_MatchCurrentScoreWicketBowling = new int[]{0,6,6,0,0,10,8,0,0,0,6,0,0,0,0,0};

	//set story Mode stats

	public int[] Story_BallsToPlay = new int[] { 32, 54, 18, 97, 146, 30, 24, 21, 8, 7, 24, 40, 15, 20,49,50};
	/// <summary>
	/// Each entry is the Story_BallsToPlay value at the same index divided by 6, with the remainder
	/// dropped. For example, 97 balls gives 16 and 146 gives 24, so a balls change needs this table
	/// recomputed.
	/// </summary>
	public int[] Story_OversToPlay = new int[] { 5, 9, 3, 16, 24, 5, 4, 3, 1, 1, 4, 6, 2, 3,8,8};
	
	/// <summary>
	/// Each value repeats a run figure written in PrimaryObj or SecondaryObj at the same index, for
	/// example 38 at index 3 and 27 at index 1, so the objective text must change with it.
	/// </summary>
	public int[] StoryTargetRuns =new int[] { 30, 27, 29, 38, 58, 30, 26, 25, 21, 13, 21, 53, 26, 25,30,33};
	/// <summary>
	/// StoryMode_Reward holds these same sixteen amounts as display strings, so the two tables must
	/// stay in step.
	/// </summary>
	public int[] StoryMode_RewardToGive = new int[] { 500, 500, 750, 1000, 1250, 1500, 1750, 2000, 2250, 2500, 2750, 3000, 3250, 3500,3750,4000 };
	
	private int StoryEntryCoins=250;
	
	public string[] StoryMode_DateOfMatch = new string[]{"Year 2012", "Year 2012", "15 Jan 2013", "Year 2013",
"July 2014", "13 July 2014", "25 Apr 2015", "18 Jun 2015", "26 Apr 2016", "20 May 2016",
"12 Apr 2017", "24 Aug 2017", "22 Oct 2017", "5 Jan 2018", "24 Jan 2018", "24 Jan 2018"};
	public string[] StoryMode_MatchBetween = new string[]{"C Zone Vs N Zone", "IND Vs PAK", "IND Vs ENG", "IND Vs AUS", "IND Vs ENG", 
"IND Vs ENG", "SRH Vs MI","IND Vs BAN", "SRH Vs RPS", "SRH Vs DD", "SRH Vs MI",
"IND Vs SL", "IND Vs NZ", "IND Vs SA", "IND Vs SA", "IND Vs SA"};
	public string[] StoryMode_MatchDetails = new string[]{"Duleep Trophy", "Pak Tour Of Ind", "Eng Tour Of Ind", "Gavaskar Trophy", "Investec Test", "Investec Test",
"Pepsi IPL", "Ind Tour Of Ban", "IPL", "IPL", "IPL","Ind Tour of SL", "NZ Tour Of Ind","Ind Tour Of SA", "Ind Tour Of SA", "Ind Tour Of SA"};
	public string[] StoryMode_Reward = new string[] { "500", "500", "750", "1000", "1250", "1500", "1750", "2000", "2250", "2500", "2750", "3000", "3250", "3500" ,"3750","4000"};
	public string[] StoryMode_Target = new string[] { "30R/30B", "2W/54B", "3W/30B", "38R/96B", "58R/144B", "5W/30B", "3W/24B", "25R/24B", "21R/6B", "13R/6B", "3W/24B", "53R/36B", "26R/12B", "25R/18B", "30R/48B", "33R/48B"  };
	
	/// <summary>
	/// Display text for StoryMode_PlayCoins_Fee. Index 0 is empty where the fee is 0, and every
	/// other entry spells out the matching integer.
	/// </summary>
	public string[] StoryMode_PlayCoins = new string[] { string.Empty,"250", "500", "500", "500", "500", "500", "750", "750", "750", "750", "750", "1250","1250", "1250", "1250"};
	
	public int[] StoryMode_PlayCoins_Fee = new int[] {0,250, 500, 500, 500, 500, 500, 750, 750, 750, 750, 750, 1250,1250, 1250, 1250};
	
	public int DeductCoinsToSaveWicket=250;
	
	public GameObject[] StoryMatch_Lock;
	public int StoryCount=0;

	//story mode
	
	public int[] Astrix;
	
	float xPosTeam;
	
	float yPosTeam;
	int y=147;
	
	public int TempX;
	
	public int TempY;
	
	public int TempW;
	public int TempH;
	
	public int fontSize;
	
	
	//scoreboard
	
    bool battingScoreBoard=true;

	public int tempIndex;
	
	//scoreboard
	public int teamMember;
	
	//store
	bool Store_Batting_Tab = true;
	bool Store_Bowling_Tab = false;
	bool Store_Buy_Coins_Tab = false;
	
	bool Achievement_Batting_Tab = true;
	public int PlayerCurrentIndex;
	//store
	
	
	public STORE currentSelectedStore;
	//store
	
	private float vSliderValue1= 0;
	
	public bool store_popup = false;

	public GUISkin V_Slider_skin;
	
	
	//TapBall Modal Panal
	public int InApp_CoinsPack_Index;
	
	/// <summary>
	/// StoreProducts, StoreProductDetails, StoreCoinsDetails and StoreCoinsBuyValue are seven-entry
	/// tables read by one index. The two coin tables hold identical values, for example 10000 at
	/// index 3.
	/// </summary>
	public string[] StoreProducts = new string[] { "SPRING BAT", "VAMPIRE BATSMAN", "BAT MAD UMPIRE", "JUMP TO SEMIFINAL", "FIRE BALL","SPEED BALL","BALL MAD UMPIRE" };

	private string[] StoreProductDetails = new string[] { "Batsman Must Hit a six", "Batsman must Hit the ball for a Four" , "Umpire gives decision in Batsman favour", "Direct jump to Semifinal of a Tournament","Bowler must get a wicket" ,"Bowler should bowl with maximum speed", "Umpire gives decision in Bowler favour"};

	public int[] StoreCoinsDetails = new int[] {1500, 3500, 5000, 10000, 1500, 3500, 5000 };

	public int[] StoreCoinsBuyValue = new int[] {1500, 3500, 5000, 10000, 1500, 3500, 5000 };

	/// <summary>
	/// Four price strings, the same count as IN_App_Ids, each defaulting to "0.0".
	/// </summary>
	public string[] StoreBuyProducts = new string[] {"0.0", "0.0", "0.0", "0.0" };

	private string currencySymbol = "$";

	string[] Bk_InApp_Ids=new string[] { "Bk_coins_pack_1", "Bk_coins_pack_2", "Bk_coins_pack_3", "Bk_coins_pack_4","Bk_coins_pack_5" };
	string[] IN_App_Ids=new string[] { "coins_1500", "coins_3500", "coins_5000", "coins_10000" };
	
	/// <summary>
	/// AchievementIcons, AchievementIconsDetail and AchievementIds each hold 26 entries in one
	/// order, so a single index names, describes and identifies the same achievement.
	/// </summary>
	public string[] AchievementIcons = new string[]{"HARD HITTER","BOUNDARY BLASTER","POWER HITTER","SUPER SMASHER","BALL BLASTER","PINCH HITTER","QUICK 50","FASTEST 50","QUICK CENTURY","MASTER BLASTER","LITTLE MASTER","GRAND MASTER","CRICKET GOD","STRIKE 3","HAT-TRICK","DOUBLE HAT-TRICK","STRIKE 4","WICKET TAKER","BATSMAN'S NIGHTMARE","MASTER BOWLER","BOWLER OF THE TOURNAMENT","MAIDEN OVER","DOUBLE MAIDEN","TRIPLE MAIDEN","HAT-TRICK MAIDEN","OUTSTANDING BOWL OUT"};
	public string[] AchievementIconsDetail = new string[]{"Score 6 boundaries in an Over","Score 3 boundaries in an Over","Score 3 Sixes in an Over","Score 6 Sixes in an Over","Score more than 20 Runs in an Over","Score more than 30 Runs in an Over","Score a Half Century in 20 balls","Score a Half Century in 10 balls","Score a Century in 40 balls","Score a Century in 25 balls","Score a Total of 500 Runs","Score a Total of 2000 Runs","Collect all Gold Achievements","Get 3 wickets in same over","Get a Hat-Trick of wickets","Get a double Hat-Trick","Get 4 wickets in same over","Get a total of 70 wickets in a Tournament","Get a total of 100 wickets","Get a total of 200 wickets","Get a total of 500 wickets","Bowl a maiden","Bowl 2 maiden overs consecutively","Bowl 3 maiden overs consecutively","Bowled a maiden over with a Hat-Trick","Get the opponents all out in 10-20 runs"};
	public string[] AchievementIds = new string[]{"boundaryblaster","serialhitter","powerhitter","thunderblade","ballblaster","goldenover","quickhitter","raisethebat","runmachine","masterblaster","littlemaster","blademaster","godofcricket","thedesolator","batsmensdilemma","batsmensnightmare","thewreckingball","masteroftheball","wicketslayer","wicketmaster","thegoldenhand","raisetheball","thebowlonator","dotking","bowlgoldenover","nuker"};
	/// <summary>
	/// Starts as a zero-length array rather than null, so reading Length is valid before anything
	/// is assigned.
	/// </summary>
	public string[] AchievementArray = new string[]{};
	int selected = -1;
	public bool Achievement_Btn_Flag = true;
	
	//Store Class Variables 
	public Vector2 scrollPosition ;
	public Vector2 playerScrollPosition;
	float scrollVelocity=0.0f;
   	float timeTouchPhaseEnded;
	/// <summary>
	/// A const is not serialized, so this 0.5 value cannot be changed from the Inspector, unlike
	/// the public scroll fields nearby.
	/// </summary>
	const float inertiaDuration=0.5f;
	
	Rect windowRect;
	
	GameObject gameObject1;
	
	public bool showppopupflag=false;
	
	
	public int numRows;
	public Vector2 rowSize;
	public Vector2 windowMargin; 
	public Vector2 listMargin;
	//Store Class Variables
	
	//Scoreboard Variables
	//to find the max helpcount
	
	public int helpCount = 0;
	
		
	public int BatsMan_Selected_plate_y = 148;
	public int Bowler_Selected_plate_y = 147;
    
    public int Runner_Selected_plate_y;
    
    Player_Details playerObject;
    public int RunnerIndex=0;
    //statndard overChange
    public bool OverChange;
  	public int BatsManIndex=2;
	public int BowlerIndex=0;
	
	
	public bool selectBatsman = true;
	public bool selectOpener = true;
	public bool selectBowler = true;
	
	
	public int OverLimit=2;
	
	//new method to sort players according to rating
	public List<Player_Details> playerSortedBattingTeamList;
	public List<Player_Details> playerSortedBowlingTeamList;
	
    /// <summary>
    /// These delegate fields are static, so every GameManager instance shares one set of them.
    /// </summary>
    static Comparison<Player_Details> dr;
    static Comparison<Player_Details> ds;
    static Comparison<Player_Details> dt;
    static Comparison<Player_Details> du;
    
	//Scoreboard Variables
	bool updatePlayerTournamentRoundIndex=true;
	
	
	string[] Teams_lowerCase=new string[]{"India","Pakistan","South Africa","West Indies","Australia","England","New Zealand","Sri Lanka"};
	
	public int Xpos,
		
		Ypos,
		
		WidhtTEX,
		
		HieghtTEX;
	/// <summary>
	/// The four-by-four table of ints starts with all cells zero.
	/// </summary>
	public int[,] GroupTable = new int[4,4];
	
	//temp variables from oldGame Play Script
	public bool isMatchDraw = false;
  
	public bool isPlayerTeamWin = false;
	
	public bool isPlayerBatting;
	
	public bool isBattingOnly = false;
	public bool isBowlingOnly = false;
	public bool isBattingBowling = false;
	
	public int CurrentMatchRuns = 0;
	
	public int TargetRuns;
	
	public int WicketCount;
	
	
	public int CurrentCoinsEarned = 0;
	//temp variables from oldGame Play Script 
	
	public bool isYouWin = false;
	
	public bool isQuickChallengeWin = false;
	//Final gems earned during Quick Match
	public int gemsRoundCount = 0;
	//mark permited or Not
	public bool isGemsEarned = false;
	//temp variables from oldGame Play Script

	//PlayerCamera Wincount Variables
	float fadeVolume = 1;
	
	public GameObject Cheergirls;

	public GameObject stadium;

	public GameObject YouWin_Plane;
	
	public GameObject FadeOut;

	public GameObject LoseGround_Camera;

	public GameObject LoseTexture_Camera;

	public GameObject WinTexture_Camera;

	public GameObject YouWin_CheerGirl_Camera;

	public GameObject TieTexture_Camera;
	
	public GameObject QuickChallengesTargetCamera;
	
	public bool CallWinOnce;
	public bool showWinScreen=false;
	
	
	public int count = 0;

	public bool isCoinsAdded = false;

	public int isFlagTrue=0;

	public bool ispostFb=false;
	 

	//PlayerCamera Wincount Variables

	
	bool TournamentLoseFlag=false;

	public int otherGroupTeam_1 = 0;
	
	public int otherGroupTeam_2 = 0;
	

	public int soundCount = 1;
	public int commentraryCount = 1;	
	public int controlCount = 1;

	//Reset IPL Progress alert  
	public bool ResetIpl=false;
	 
	public int cameraCount = 0;
	
	public int LiveScoreCount;
	
	/// <summary>
	/// Being static, this flag keeps its value regardless of which GameManager object is alive or
	/// current.
	/// </summary>
	public static bool isUserAllowToLogOut=false;
	
	//Highlight the Shot button
	public string Bat0;

	public  string Bat1;

    public  string Bat2;
	
	//Play Power multiplier
	public int BatPowerMultiplier;

	public int BatNo = 0;

    //Star award for achievements
	public int StarCount = 0;
    
    public float x1,x2,x3,x4
	;
	
	float settingsPanelX = -723;			
	public int moveOut = -1;	
	
	//BowlingScreen Variable
	Player_Details[] TempBattingTeam;
	Player_Details[] TempBowlingTeam;
	
	
	//Player list variable
	string[] TempPlayMode= new string[]{"Bat","Bowl","Bat&Bowl"};
 
	float scroll_velocity=0.0f;
	
	string[] TempSelectedStadium= new string[]{"Wankhede","Eden Garden","Hpca"};
	
	//To Call the same animation when quitting the game
	public int InGameGroundIndex;
	
	public int isTapToHit = 0;
	
	public bool SaveGamedataFlag;

	//PlayimngameFlag
	public bool IngameFlag = false;
	
	
	public bool isSureFlag;
	public string lastPlayedString;

	//to decide the dots allowed

	public int DotPos;
	
	//ingame PausePoup
	 
	public bool ispauseClicked;
	
	//tournament Variables
	
	public int TournamentplayerTeamIndex;
	
	
	public int Group_A_Index = 0;

	public int Group_B_Index;

    public int TournamentOppenentTeamIndex;
	//group the teams according to country
	public int playerTeamGroupIndex;
	public int opponentTeamGroupindex;
	//tournament Variables
	
	public bool isPlayingTournament = false;
	
	public int playerTournamentRoundIndex = 0;

	public int playerTournamentWinCount = 0;
	
	public int TourGroundIndex;
	
	public bool isPlayerInGroupA;


	
	//play mode assignment

	public bool isFunMode = false;
	public bool isButtonMode = false;
	public bool isJoyStickMode = false;

	public bool isBackview = false;
	//play mode assignment
		
	//tournament Pop up
	public bool Tournament_PopUp_Flag=false;
	
	public ArrayList Player_Available = new ArrayList();
	public bool isShowTeamWarningPopUp;
	
	bool isPurchase3Overs = false;
	
	bool isPurchase5Overs = false;
	
	bool isShowPurchaseOverPopUp;
	
	public GameObject PlayerTeamName;
		
	public GameObject OpponentTeamName;

	public GameObject PlayerSelectionPopUp;
		
	public GameObject OpponentSelectionPopUp;

	public GameObject SelectionBG_Story;
	public GameObject SelectionBG_BatChallenge;
	public GameObject SelectionBG_BallChallenge;
	public int QM_PlayerTeamIndex;
		
	public int QM_OpponentTeamIndex;
	
	
	//new global variable to call method in delay
	public bool isonce;

	public bool isgatchGame;
	public bool isAllowContinue;
	public int playerTeamIndex;
	public int TempMode;

	public int GroundIndex;
	public int OverIndex;
	public int DifficultyIndex;
	public int BetIndex;
	public bool isSelected;
    
	//TimeScale of the game - Different for different players
	public float TimeScale = 1.0F;

	public GameObject GroundObject;

    public int A;
	public int B;
    public int C;
    public int D;
    public int E;
    public int F;

    public int G;
    public int H;
    public int I;
    public int J;
    public int K;
    public int L;

    public int M;
    public int N;
    public int O;
    public int P;
    public int Q;
    public int R;

    public int S;
    public int T;

	//Score
	public int Total_Coins=0;

    public int Total_PowerUp=0;

	public int Total_Runs = 0;

	public int Match_Runs = 0;

	public int _Weekly_Tournament_TotalRuns = 0;

    public int Weekly_Total_PowerUp = 0;

    public int IPL_Total_PowerUp = 0;

	public int IPL_TotalRuns=0;

    public int QC_Total_PowerUp = 0;
	
	//how many times you hit the shot
	public int RewardCoins=0;
	 
	
	public ArrayList Group_A = new ArrayList();
	public ArrayList Group_B = new ArrayList();

	/// <summary>
	/// Both team lists start empty, not null, so Count is 0 until players are added.
	/// </summary>
	public List<Player_Details> PlayerTeam = new List<Player_Details>();
	public List<Player_Details> OpponentTeam = new List<Player_Details>();

	public Color EnableColor = Color.white;
	public Color DisableColor = new Color(0.5f, 0.6f, 0.5f, 1f);
	
	//Plate movement basic velocity
	float PlateMovement=62;
	
	public bool Help_batting_Tab = true;

	public float Yposition=500;

	public int battingScreenCount=1;
	public int bowlingScreenCount=7;
	
	public bool isLoading;
	
	public bool isDisplayMessage;
	
	public bool isNetworkCheck=false;
	
	public bool PuchaseByCoins = false;
	
	////Coin Purchase Success PopUp
	
	public bool store_popup_success;
	
	public bool store_popup_insufficient_coins;
	
	public bool store_popup_Not_Succesfull;

	GUIStyle textStyle = new GUIStyle();

	public float diff = 40;

	/// <summary>
	/// A field called name hides the inherited UnityEngine.Object.name property. Code that reads
	/// name through a GameManager reference gets this string, not the GameObject's name.
	/// </summary>
	public string name = string.Empty;

	Vector2 scrollPosition_leaderboard;
	Vector2 RewardscrollPosition_leaderboard;
    
    /// <summary>
    /// Unity creates MonoBehaviour instances itself, so setup happens in the field initializers and
    /// in Awake rather than in this constructor.
    /// </summary>
    public GameManager()
    {
    }
}
