/*
 * Sets up the game's saved settings and its fixed team data, then binds each game state to the
 * method that handles it. setGameData writes default PlayerPrefs values on a first run and fills
 * the team, roster, player-stat, group, ground and fixture collections with '#'-separated strings
 * keyed by team name. When ResetDataBase is set in the Editor, it then wipes all prefs and writes
 * defaults again. It finishes by loading the saved values into fields and passing the sound and
 * commentary flags to MySound. RegisterGameStates pairs each GAME_STATE value with its handler
 * through GameStates.RegisterStates.
 */
using UnityEngine;

/// <summary>
/// Game manager.
/// </summary>
public partial class GameManager : MonoBehaviour {
	/// <summary>
	/// Nothing here clears the collections before adding to them, so this method expects to run
	/// once per instance. Prefs are seeded first, the tables are filled next, the optional Editor
	/// wipe follows, and saved values are read into fields last, so fields always reflect any reset
	/// done in the same call.
	/// </summary>
	public void setGameData()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install enters this block.
		// Setting FirstTime to 1 inside the block stops it from running on later launches.
		if (PlayerPrefs.GetInt ("FirstTime") == 0) {
			// The starting coin balance and TotalCoinsEarned both begin at 2000, so the field
			// loads further down read 2000 on a first run.
			PlayerPrefs.SetInt("Initial_coin",2000);
			PlayerPrefs.SetInt("Total_PowerUp",0);
			// Total_level is only a field and is not written to prefs here.
			Total_level=1;
			PlayerPrefs.SetInt("TotalCoinsEarned",2000);
			PlayerPrefs.SetString("Bat0","true");
			PlayerPrefs.SetString("Bat1","false");
			PlayerPrefs.SetString("Bat2","false");
			PlayerPrefs.SetInt("FirstTime",1);
			PlayerPrefs.SetInt("LiveScoreON",0);
			PlayerPrefs.SetInt("QCoinsAdded",0);
			PlayerPrefs.SetInt("TCoinsAdded",0);
			PlayerPrefs.SetInt("HCoinsAdded",0);
			PlayerPrefs.SetInt("StoryCount",0);
			PlayerPrefs.SetInt("soundON",1);
			PlayerPrefs.SetInt("commentaryON",1);
			PlayerPrefs.SetInt("Over_3_Purchase",0);
			PlayerPrefs.SetInt("Over_5_Purchase",0);
		}
		// These indices and selectOpener are reset on every call, not only on a first run.
		BowlerIndex = 0;
		BatsManIndex = 2;
		selectOpener = true;
		// The order of TEAMS matches the group split below: the first four names go to Group_A and
		// the last four to Group_B.
		TEAMS.Add("INDIA");
		TEAMS.Add("PAKISTAN");
		TEAMS.Add("SOUTH AFRICA");
		TEAMS.Add("SRI LANKA");
		TEAMS.Add("NEW ZEALAND");
		TEAMS.Add("ENGLAND");
		TEAMS.Add("AUSTRALIA");
		TEAMS.Add("BANGLADESH");
		TEAMS_STORY1.Add("CENTRAL ZONE");
		TEAMS_STORY1.Add("NORTH ZONE");
		TEAMS_TEST.Add("INDIA");
		TEAMS_TEST.Add("ENGLAND");
		TEAMS_TEST.Add("SOUTH AFRICA");
		TEAMS_IPL.Add("HYDERABAD TEAM");
		TEAMS_IPL.Add("MUMBAI TEAM");
		TEAMS_IPL.Add("PUNE TEAM");
		TEAMS_IPL.Add("DELHI TEAM");
		// Each roster holds 11 names separated by '#'. BatsMan_Type, BatsMan_StrikeRate, Run_Rate,
		// Bowler_Type, Bowler_Bowling_Type and Bowler_Average also hold 11 entries per team, so
		// entry i of each string lines up with player i of the roster.
		Team.Add("INDIA", "S Dhuvan#R Shurma#V Koh(c)#L Ruhule#MS Dhone#H Pandi#R Jadija#A Rahune#B Kumar#U Yadaav#J Bumra");
		Team.Add("PAKISTAN", "S Ahmd(c)#A Shezud#H Aly#B Azaam#F Ashraf#I Wazim#J Khaan#S Khaan#F Zamman#M Haffez#K Akknal");
		Team.Add("SOUTH AFRICA", "H Aamlaa#Q Kockk#F Plesis#AB Vil(c)#J Dumini#C Moris#M Morcel#K Rabuda#I Taheer#W Parnel#K Muhraj");
		Team.Add("SRI LANKA", "D Chanima#U Thag(c)#D Chimera#A Danjiya#N Dickwal#V Farend#D Gunath#L Tirman#S Lakmala#S Pathira#L Sandak");
		Team.Add("NEW ZEALAND", "K Wili(c)#C Grandom#T Latem#M Guptel#A Milan#M Heny#T Bout#T Southi#M Santer#R Tayor#G Workar");
		Team.Add("ENGLAND", "E Mrga(c)#M Aly#J Barstow#S Bilings#A Haes#J balle#L Punket#M Wud#D Wiley#A Rasid#J Bal");
		Team.Add("AUSTRALIA", "S Mith(c)#D Warne#J Faukler#J Hazewud#T Heed#P Cumine#Gk Maxwel#M Stinio#A Zamppa#M Vades#K Rechard");
		Team.Add("BANGLADESH", "T Iqball#S Rayman#M Mort(c)#N Hasaun#I Kuyees#Mahmudah#S Isylam#T Ahmad#M Rehman#R Husain#M Hasun");
		// The story tables hold two sides whose keys differ from the international team names.
		Team_Story1.Add("CENTRAL ZONE", "TM Srivas#VA Saxena#M Kaif(C)#R Bist#AL Menari#J Saxena#M Rawat#B Kumar#P Kumar#M Kartik#RR Singh");
		Team_Story1.Add("NORTH ZONE", "R Dewan#S Dwan(C)#N Saini#Y Singh#M Singh#P Dogra#R Dhawan#A Mishra#R Sharma#I Sharma#P Awana");
		// The test tables reuse three international keys with their own roster strings, kept in a
		// separate collection from Team.
		Team_Test.Add("INDIA", "S Dhuvan#R Shurma#V Koh(c)#L Ruhule#MS Dhone#H Pandi#R Jadija#A Rahune#B Kumar#U Yadaav#J Bumrah");
		Team_Test.Add("ENGLAND", "E Mrga(c)#M Aly#J Barstow#S Bilings#A Hales#J balle#L Punket#M Wud#D Wiley#A Rasid#J Bal");
		Team_Test.Add("SOUTH AFRICA", "H Aamlaa#Q Kockk#F Plesis#AB Vil(c)#J Dumini#C Moris#M Morcel#K Rabuda#I Taheer#W Parnel#K Muhraj");
		Team_IPL.Add("HYDERABAD TEAM", "K Wili(c)#T Agrawal#K Ahmad#R Bui#C Bathwa#S Dhawal#A Hallx#D Huda#B Cumar#M Pande#Y Patan");
		Team_IPL.Add("MUMBAI TEAM", "R Surma(c)#J Bumra#P Comin#B Kuttin#A Danaj#JP Dummy#S Laad#M MCleang#H Pundya#K Polard#S Tiwari");
		Team_IPL.Add("PUNE TEAM", "M Doni(c)#B Apajith#R Ashmin#R Bhasia#F Plemis#D Chamar#J Singha#I Paney#T Perena#S Bomand#A Bens");
		Team_IPL.Add("DELHI TEAM", "G Gumb(c)#T Bout#D Cristin#S Aiyr#G Macell#A Misra#M Sami#C Mois#N Ojas#H Patil#V Sankar");
		Group_A.Add("INDIA");
		Group_A.Add("PAKISTAN");
		Group_A.Add("SOUTH AFRICA");
		Group_A.Add("SRI LANKA");
		Group_B.Add("NEW ZEALAND");
		Group_B.Add("ENGLAND");
		Group_B.Add("AUSTRALIA");
		Group_B.Add("BANGLADESH");
		// Handedness tokens are "LH" or "RH", one per roster slot.
		BatsMan_Type.Add("INDIA", "LH#RH#RH#LH#RH#RH#LH#RH#RH#RH#RH");
		BatsMan_Type.Add("PAKISTAN", "RH#RH#RH#RH#LH#LH#RH#RH#LH#RH#RH");
		BatsMan_Type.Add("SOUTH AFRICA", "RH#LH#RH#RH#LH#RH#LH#LH#RH#RH#RH");
		BatsMan_Type.Add("SRI LANKA", "RH#LH#RH#LH#LH#RH#RH#RH#RH#LH#RH");
		BatsMan_Type.Add("NEW ZEALAND", "RH#LH#Rh#RH#LH#RH#RH#RH#LH#RH#LH");
		BatsMan_Type.Add("ENGLAND", "LH#LH#RH#RH#RH#RH#RH#RH#LH#RH#RH");
		BatsMan_Type.Add("AUSTRALIA", "RH#LH#RH#LH#LH#RH#RH#LH#RH#LH#RH");
		BatsMan_Type.Add("BANGLADESH", "LH#RH#RH#RH#LH#RH#LH#LH#LH#RH#RH");
		// Strike rates are stored as text with decimal points. Any reader has to split on '#' and
		// parse each entry.
		BatsMan_StrikeRate.Add("INDIA", "92.68#87.08#91.73#80.78#88.46#118.74#85.29#78.72#75.17#59.85#35.48");
		BatsMan_StrikeRate.Add("PAKISTAN", "86.93#72.08#74.46#84.27#88.64#98.62#55.05#76.87#94.34#75.60#83.94");
		BatsMan_StrikeRate.Add("SOUTH AFRICA", "89.21#94.63#87.81#101.07#83.55#97.6#75.0#83.77#73.29#78.40#56.63");
		BatsMan_StrikeRate.Add("SRI LANKA", "74.37#75.98#65.16#56.42#93.86#61.36#85.77#71.12#53.92#86.68#30.56");
		BatsMan_StrikeRate.Add("NEW ZEALAND", "83.58#112.81#81.47#87.26#101.82#98.84#74.05#101.88#86.45#82.04#74.75");
		BatsMan_StrikeRate.Add("ENGLAND", "88.59#108.35#94.42#93.23#96.67#98.09#101.98#97.37#69.02#111.02#100");
		BatsMan_StrikeRate.Add("AUSTRALIA", "87.13#96.44#104.34#63.64#88.75#74.07#123.93#105.19#58.33#47.91#115.38");
		BatsMan_StrikeRate.Add("BANGLADESH", "78.56#55.17#89.00#80.56#48.81#76.26#57.01#40.96#30.12#45.14#74.59");
		// Each entry is stored as text and includes an "f" suffix after the number, so the strings
		// are not plain numeric text.
		Run_Rate.Add("INDIA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Run_Rate.Add("PAKISTAN", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Run_Rate.Add("SOUTH AFRICA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Run_Rate.Add("SRI LANKA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Run_Rate.Add("NEW ZEALAND", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Run_Rate.Add("ENGLAND", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Run_Rate.Add("AUSTRALIA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Run_Rate.Add("BANGLADESH", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		// "No" marks a roster slot with no bowling arm. The same slots hold "No" in
		// Bowler_Bowling_Type for that team.
		Bowler_Type.Add("INDIA", "Right-Hand#Right-Hand#Right-Hand#Left-Hand#No#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
		Bowler_Type.Add("PAKISTAN", "No#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Left-Hand#Right-Hand#Left-Hand#Right-Hand#No");
		Bowler_Type.Add("SOUTH AFRICA", "Right-Hand#No#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand");
		Bowler_Type.Add("SRI LANKA", "Right-Hand#No#Right-Hand#Left-Hand#No#Right-Hand#Right-Hand#No#Right-Hand#Left-Hand#Left-Hand");
		Bowler_Type.Add("NEW ZEALAND", "Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Left-Hand#No#Left-Hand");
		Bowler_Type.Add("ENGLAND", "Right-Hand#Right-Hand#Right-Hand#No#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand");
		Bowler_Type.Add("AUSTRALIA", "Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand");
		Bowler_Type.Add("BANGLADESH", "No#Right-Hand#Right-Hand#No#No#Right-Hand#Left-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand");
		// Entries are "Spin", "Medium Fast", "Fast" or "No", aligned with the roster positions.
		Bowler_Bowling_Type.Add("INDIA", "Spin#Spin#Medium Fast#Spin#No#Medium Fast#Spin#Spin#Medium Fast#Medium Fast#Medium Fast");
		Bowler_Bowling_Type.Add("PAKISTAN", "No#Spin#Medium Fast#Spin#Medium Fast#Spin#Fast#Spin#Spin#Spin#No");
		Bowler_Bowling_Type.Add("SOUTH AFRICA", "Medium Fast#No#Spin#Medium Fast#Spin#Medium Fast#Fast#Fast#Medium Fast#Medium Fast#Spin");
		Bowler_Bowling_Type.Add("SRI LANKA", "Spin#No#Spin#Spin#No#Medium Fast#Medium Fast#No#Medium Fast#Spin#Spin");
		Bowler_Bowling_Type.Add("NEW ZEALAND", "Spin#Medium Fast#Medium Fast#Spin#Medium Fast#Medium Fast#Medium Fast#Spin#Spin#No#Spin");
		Bowler_Bowling_Type.Add("ENGLAND", "Medium Fast#Spin#Medium Fast#No#Medium Fast#Medium Fast#Fast#Fast#Medium Fast#Spin#Medium Fast");
		Bowler_Bowling_Type.Add("AUSTRALIA", "Spin#Medium Fast#Medium Fast#Medium Fast#Spin#Spin#Spin#Fast#Medium Fast#Medium Fast#Medium Fast");
		Bowler_Bowling_Type.Add("BANGLADESH", "No#Spin#Medium Fast#No#No#Spin#Spin#Fast#Medium Fast#Fast#Spin");
		Bowler_Average.Add("INDIA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Bowler_Average.Add("PAKISTAN", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Bowler_Average.Add("SOUTH AFRICA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Bowler_Average.Add("SRI LANKA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Bowler_Average.Add("NEW ZEALAND", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Bowler_Average.Add("ENGLAND", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Bowler_Average.Add("AUSTRALIA", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		Bowler_Average.Add("BANGLADESH", "37.40f#47.60f#50.46f#11.67f#41.24f#16.42f#40.07f#18.57f#34.31f#32.50f#48.75f");
		// GroundIndex is forced to 0 on every launch, not only on a first run.
		PlayerPrefs.SetInt("GroundIndex", 0);
		GROUND.Add("BRIT OVAL");
		GROUND.Add("EDGBASTON");
		GROUND.Add("SWALEC");
		// The first three entries are the team's group opponents in round order, and the last
		// three are grounds from GROUND. Entry k+3 is the venue for opponent k. For example, INDIA
		// meets SOUTH AFRICA first at SWALEC, and SOUTH AFRICA lists INDIA first at SWALEC too, so
		// both sides of each fixture agree on round and ground.
		Matches.Add("INDIA", "SOUTH AFRICA#SRI LANKA#PAKISTAN#SWALEC#BRIT OVAL#EDGBASTON");
		Matches.Add("PAKISTAN", "SRI LANKA#SOUTH AFRICA#INDIA#BRIT OVAL#EDGBASTON#EDGBASTON");
		Matches.Add("SOUTH AFRICA", "INDIA#PAKISTAN#SRI LANKA#SWALEC#EDGBASTON#SWALEC");
		Matches.Add("SRI LANKA", "PAKISTAN#INDIA#SOUTH AFRICA#BRIT OVAL#BRIT OVAL#SWALEC");
		Matches.Add("NEW ZEALAND", "ENGLAND#AUSTRALIA#BANGLADESH#EDGBASTON#EDGBASTON#BRIT OVAL");
		Matches.Add("ENGLAND", "NEW ZEALAND#BANGLADESH#AUSTRALIA#EDGBASTON#BRIT OVAL#SWALEC");
		Matches.Add("AUSTRALIA", "BANGLADESH#NEW ZEALAND#ENGLAND#SWALEC#EDGBASTON#SWALEC");
		Matches.Add("BANGLADESH", "AUSTRALIA#ENGLAND#NEW ZEALAND#SWALEC#BRIT OVAL#BRIT OVAL");
		//Reset the PrefKeys each time the game is Started in Editor....
		if (ResetDataBase && Application.isEditor) {
			// DeleteAll removes every key, and the writes that follow set back each value the game
			// reads at startup or tracks as progress.
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt ("EndUserScreen", 0);
			PlayerPrefs.SetInt ("SPRING BAT", 0);
			PlayerPrefs.SetInt ("VAMPIRE BATSMAN", 0);
			PlayerPrefs.SetInt ("BAT MAD UMPIRE", 0);
			PlayerPrefs.SetInt ("FIRE BALL", 0);
			PlayerPrefs.SetInt ("SPEED BALL", 0);
			PlayerPrefs.SetInt ("BALL MAD UMPIRE", 0);
			PlayerPrefs.SetInt ("TournamentplayerTeamIndex", 0);
			PlayerPrefs.SetInt ("ShowTournamentTeamSelectScreen", 0);
			PlayerPrefs.SetInt ("playerTournamentRoundIndex", 0);
			PlayerPrefs.SetInt ("playerTournamentWinCount", 0);
			//Delete First time Acievement Icons...........
			for (int i = 0; i < AchievementIcons.Length; i++) {
				PlayerPrefs.SetInt(AchievementIcons[i], 0);
			}												
			 // Story slots 0 to 16 are cleared, 17 keys in all.
			 for (int i = 0; i < 17; i++) {	//story mode		
				 PlayerPrefs.SetInt("StoryCount_"+i,0);
			}									
			 // The bound is inclusive, so 11 batting challenge keys, 0 to 10, are cleared.
			 for (int i = 0; i <=10; i++) {	//batting challenge			
				PlayerPrefs.SetInt("Batting_Challenges_Count_"+i,0);
			}						
			 // The bound is inclusive, so 6 bowling challenge keys, 0 to 5, are cleared.
			 for (int i = 0; i <=5; i++) {	//bowling challenge
				PlayerPrefs.SetInt ("Bowling_Challenges_Count_" + i, 0);
			}						
			
			///...... Products which are connected with store IAP
			for (int i = 0; i < StoreProducts.Length; i++) {
				// Each store product name is used as its own pref key and set back to 0.
				PlayerPrefs.SetInt(StoreProducts[i], 0);
			}
			PlayerPrefs.SetInt ("TotalCoinsEarned", 0);

			// The points table is cleared first and then saved, so the getGroupTableData call
			// below reads back the empty table rather than old standings.
			ResetGroupsPointTable();
			saveGroupTable();
			PlayerPrefs.SetInt ("showBowlingTutorial", 0);
			PlayerPrefs.SetInt ("showBattingtutorial", 0);
			PlayerPrefs.SetInt ("showFunModeTutorial", 0);			
			PlayerPrefs.SetInt ("no_oldMatchRuns", 0);
			PlayerPrefs.SetInt ("no_oldFunBallPlayed", 0);
			PlayerPrefs.SetInt ("cameraCount", 0);
			PlayerPrefs.SetInt ("controlCount", 0);			
			PlayerPrefs.SetInt ("LiveScoreON",0);
			// FirstTime goes back to 0, so the first-run block at the top of this method runs
			// again on the next launch.
			PlayerPrefs.SetInt ("FirstTime",0);
			PlayerPrefs.SetInt ("GameFirstStart",0);
			
			// Initial_coin must be written before the TotalCoinsEarned write below, which copies
			// its value. That write overrides the 0 written earlier, leaving 2000.
			PlayerPrefs.SetInt ("Initial_coin",2000);
			PlayerPrefs.SetInt("PowerUp",0);
			PlayerPrefs.SetInt("Total_Runs",0);
			PlayerPrefs.SetInt("Match_Runs",0);
			PlayerPrefs.SetInt ("FirstTimeSplash", 0);
			PlayerPrefs.SetInt ("FirstTimeHITMode", 0);
			Total_level=1;
			PlayerPrefs.SetString("Bat0","true");
			PlayerPrefs.SetString("Bat1","false");
			PlayerPrefs.SetString("Bat2","false");
			PlayerPrefs.SetInt("WTotal_PowerUp",0);
			PlayerPrefs.SetInt("TotalCoinsEarned",PlayerPrefs.GetInt("Initial_coin"));		
			PlayerPrefs.SetInt("StoryCount",0);
			PlayerPrefs.SetInt("soundON",1);
			PlayerPrefs.SetInt("commentaryON",1);
			PlayerPrefs.SetInt("Over_3_Purchase",0);
			PlayerPrefs.SetInt("Over_5_Purchase",0);
		}		
		// This runs whether or not a reset happened, so group standings always come from prefs.
		getGroupTableData();
		TournamentplayerTeamIndex = PlayerPrefs.GetInt ("TournamentplayerTeamIndex");
		playerTournamentRoundIndex = PlayerPrefs.GetInt ("playerTournamentRoundIndex");
		// A missing isPlayerInGroupA key reads as 0, which puts the player in group A by default.
		// Any nonzero stored value means group B.
		isPlayerInGroupA=PlayerPrefs.GetInt("isPlayerInGroupA")==0?true:false;
		playerTournamentWinCount = PlayerPrefs.GetInt ("playerTournamentWinCount");
		TotalCoinsEarned=PlayerPrefs.GetInt("TotalCoinsEarned");

		// On screens wider than 1024 px, the origin stays at (700, 244) but the size scales from a
		// 960x640 reference. For example, 1280x720 gives a width of 570*1280/960 = 760 and a
		// height of 410*720/640 = 461.25.
		if (Screen.width > 1024) {
			touchZone = new Rect (700, 244, 570 * Screen.width / 960f, 410 * Screen.height / 640f);
		} else {			
			// At 1024 px wide or less, the zone uses fixed pixel values whatever the screen
			// height.
			touchZone = new Rect (306, 122, 570, 410);
		}
		
		battingScreenCount = 1;
		bowlingScreenCount = 6;
		
		// After a reset this key already exists, so the guard only matters on a normal launch
		// where it was never written.
		if (!PlayerPrefs.HasKey ("controlCount")) {
			PlayerPrefs.SetInt("controlCount",0);
		}
		// Setting default value of the camera as 1, to show the visual effect.
		if (PlayerPrefs.GetInt("cameraCount") <= 0) {
			PlayerPrefs.SetInt("cameraCount", 1);
		}
		
		// Converting back the value to normal.
		cameraCount = PlayerPrefs.GetInt("cameraCount") - 1;

		// Only a stored cameraCount of 1 gives the non-back view. Any larger stored value makes
		// isBackview true.
		isBackview = (cameraCount == 0 ) ? false : true ;

		controlCount = PlayerPrefs.GetInt("controlCount");			
		// Only an exact 1 turns sound or commentary on. A missing key reads 0 and counts as off,
		// so the first-run defaults of 1 are what turn them on.
		soundCount=(PlayerPrefs.GetInt("soundON") == 1) ? 1 : 0;
		commentraryCount = (PlayerPrefs.GetInt("commentaryON") == 1) ? 1 : 0;
		// A missing isAutoBallMode key reads 0, so auto bowling starts off.
		isAutoBowling = PlayerPrefs.GetInt("isAutoBallMode") == 1;
		MySound.SharedInstance.setSoundMode((soundCount == 1) ? true : false);
		MySound.SharedInstance.setCommentaryMode((commentraryCount == 1) ? true : false);
		// Total_Coins and TotalCoinsEarned are loaded from the same key, so both hold the same
		// balance right after this method.
		Total_Coins = PlayerPrefs.GetInt ("TotalCoinsEarned");				
		Total_PowerUp = PlayerPrefs.GetInt ("Total_PowerUp");	
		Total_Runs=PlayerPrefs.GetInt("Total_Runs");
		Match_Runs=PlayerPrefs.GetInt("Match_Runs");
		Bat0 = PlayerPrefs.GetString ("Bat0");
		Bat1 = PlayerPrefs.GetString ("Bat1");
		Bat2 = PlayerPrefs.GetString ("Bat2");
		// Slot 0 of story, batting challenges and bowling challenges is set to 1 on every launch.
		// This overrides the 0 written by the reset loops, so after this method each of these
		// three keys always holds 1.
		PlayerPrefs.SetInt("StoryCount_0",1);
		PlayerPrefs.SetInt ("Batting_Challenges_Count_0", 1);
		PlayerPrefs.SetInt ("Bowling_Challenges_Count_0", 1);
	}
	/// <summary>
	/// Each call links one GAME_STATE value to the handler method for that screen or popup. Two
	/// states may share a handler, and any state left out here has no handler from this method.
	/// </summary>
	public void RegisterGameStates()
	{
		GameStates.RegisterStates (GAME_STATE.RENVIVEX_GAME_DOWNLOAD_POPUP, GameDownload_PopUp);
		GameStates.RegisterStates (GAME_STATE.END_USER_AGREEMENT, EndUserAgreement);
		GameStates.RegisterStates (GAME_STATE.RECONSIDERATION_SCREEN, Reconsideration_Screen);
		GameStates.RegisterStates (GAME_STATE.COMING_SOON_SCREEN, ComingSoonScreen);
		GameStates.RegisterStates (GAME_STATE.WARN_POP_UP, Warning_PopUp);		
		// Loading, sound and menu states are registered before the in-match states, though the
		// order of calls has no effect that can be seen in this method.
		GameStates.RegisterStates (GAME_STATE.LOADING, Loading);
		GameStates.RegisterStates (GAME_STATE.SOUND_ONOFF, SoundOnOff);
		GameStates.RegisterStates (GAME_STATE.MAIN_MENU, MainMenu);
		GameStates.RegisterStates (GAME_STATE.SELECT_TEAM, SelectTeam);
		GameStates.RegisterStates (GAME_STATE.OTHER_SELECTION, OtherSelection);
		GameStates.RegisterStates (GAME_STATE.GAMECENTER, GameCenter);
		GameStates.RegisterStates (GAME_STATE.ABOUT_US, AboutUs);
		GameStates.RegisterStates (GAME_STATE.HELP, help);
		// InGame handles play during a match, and PAUSE_MENU and SCORE_BOARD handle screens shown
		// from it.
		GameStates.RegisterStates (GAME_STATE.INGAME, InGame);
		GameStates.RegisterStates (GAME_STATE.PAUSE_MENU, PauseMenu);
		GameStates.RegisterStates (GAME_STATE.SCORE_BOARD, ScoreBoard);
		GameStates.RegisterStates (GAME_STATE.STORE, store);
		GameStates.RegisterStates (GAME_STATE.ACHIEVEMENTS, Achievements);
		GameStates.RegisterStates (GAME_STATE.SELECT_TEAM_TOUR, SelectTeamTour);
		// The points table shown here is the one loaded by getGroupTableData during setGameData.
		GameStates.RegisterStates (GAME_STATE.GROUP_POINTS_TABLE, GroupsPointTable);		
		GameStates.RegisterStates (GAME_STATE.INNINGS_END, InningsEnd);
		GameStates.RegisterStates (GAME_STATE.PAUSE_TO_MAIN_MENU, Pause_Main_Menu);
		GameStates.RegisterStates (GAME_STATE.GAME_DECISION, GameDecision);
		// The opening batsman, the next batsman and the bowler each have their own state and
		// handler.
		GameStates.RegisterStates (GAME_STATE.START_BATSMAN_SELECT_SCREEN, StartBatsmanSelectScreen);
		GameStates.RegisterStates (GAME_STATE.BATSMAN_SELECT_SCREEN, BatsmanSelectScreen);
		GameStates.RegisterStates (GAME_STATE.BOWLER_SELECT_SCREEN, BowlerSelectScreen);
		// An over that ended on a wicket picks its next bowler after the new batsman.
		GameStates.RegisterStates (GAME_STATE.PRE_INNING_OVER_CHANGE, BowlerSelectScreen);
		GameStates.RegisterStates (GAME_STATE.POPUP_SUCCESS, PopUP_Success);
		GameStates.RegisterStates (GAME_STATE.SETTINGS,settings);
		GameStates.RegisterStates (GAME_STATE.GAMEDATASAVE_POPUP, GameDataSave_Popup);
		GameStates.RegisterStates (GAME_STATE.SPIN_TO_WIN, Spin_To_Win);
		// NONE still gets a handler, so switching to it calls None like any other state.
		GameStates.RegisterStates (GAME_STATE.NONE, None);
		// Story mode and challenge modes
		GameStates.RegisterStates (GAME_STATE.BK_MAIN_MENU, Bk_MainMenu);
		// Story and challenge screens use the BK_ states, separate from the main-menu states
		// above.
		GameStates.RegisterStates (GAME_STATE.BK_STORY_SELECTION, Bk_Story_Selection);
		GameStates.RegisterStates (GAME_STATE.BK_STORY, Bk_Story);
		GameStates.RegisterStates (GAME_STATE.BK_LOAD_PREVIOUS_GAME, Bk_Load_Previous_Game);
		// The popup for keeping a player in story mode uses Story_PopUp_ToRevive, whose name does
		// not follow the Bk_ pattern.
		GameStates.RegisterStates (GAME_STATE.BK_STORY_RETAIN_PLAYER_POPUP, Story_PopUp_ToRevive);
		GameStates.RegisterStates (GAME_STATE.BK_CHALLENGES, Bk_Challenges);
		GameStates.RegisterStates (GAME_STATE.BK_CHALLENGES_BATTING, Bk_Challenges_Batting);
		GameStates.RegisterStates (GAME_STATE.BK_CHALLENGES_BOWLING, Bk_Challenges_Bowling);
		GameStates.RegisterStates (GAME_STATE.BK_INGAME_INFO, Bk_Ingame_Info);
		GameStates.RegisterStates (GAME_STATE.BK_PAUSE_MENU, Bk_PauseMenu);
		// The insufficient-coins and over-purchase popups sit next to each other in the BK_ group.
		GameStates.RegisterStates (GAME_STATE.BK_INSUFFICIENT_COINS_POPUP, Bk_Insufficient_Coins_PopUp);
		GameStates.RegisterStates (GAME_STATE.BK_OVER_PURCHASE_POPUP, OpenOverPurchasePopUp);
		GameStates.RegisterStates (GAME_STATE.BK_MAIN_GAME_LOAD, Bk_MainGame_Load);
		// Each unlock-with-coins popup has its own state and handler for story levels, batting
		// challenges and bowling challenges, matching the three progress key families cleared on
		// reset.
		GameStates.RegisterStates (GAME_STATE.BK_UNLOCK_LEVEL_POPUP, Bk_Unlock_Level_withCoin);
		GameStates.RegisterStates (GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE, Bk_Unlock_Level_withCoin_Batting_Challenge);
		GameStates.RegisterStates (GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BOWLING_CHALLENGE, Bk_Unlock_Level_withCoin_Bowling_Challenge);
		// The win-amount popup is registered last and is the only BK_ state whose handler is named
		// ShowWinAmoutPopUP.
		GameStates.RegisterStates (GAME_STATE.BK_WIN_AMOUNT_POPUP,ShowWinAmoutPopUP);
	}
}
