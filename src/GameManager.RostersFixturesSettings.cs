/*
 * Builds cricket team rosters from '#'-separated string tables, chooses tournament opponents and
 * grounds, and draws and saves a settings screen. GetTeamInfo picks a name table from DataPrefix
 * and StoryCount, then pairs each name by position with batting and bowling labels.
 * setTournamentParameters loads the round index from PlayerPrefs, decides the player's group, and
 * then calls GetTournamentOpponentTeam. That call uses the round index to take an opponent from a
 * fixture string, or from a random semifinal or final slot saved in PlayerPrefs, and sets
 * TourGroundIndex as a side effect. settings() is redrawn every GUI pass and writes its choices to
 * PlayerPrefs only when Back is pressed, while Update slides the settings panel by changing
 * settingsPanelX.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GameManager : MonoBehaviour {
	
	/// <summary>
	/// Returns a new list with one Player_Details per '#'-separated name. The name table depends on
	/// DataPrefix and StoryCount, but the batting and bowling labels always come from the
	/// TEAMS[TeamIndex] entries of BatsMan_Type, Bowler_Bowling_Type and Bowler_Type. Each label
	/// list must have at least as many entries as the name list, or indexing throws
	/// IndexOutOfRangeException.
	/// </summary>
	public List<Player_Details>GetTeamInfo(int TeamIndex){
		
		List<Player_Details>team_players = new List<Player_Details>(); 
		// Used with StringSplitOptions.None, so empty fields are kept: "A##B" splits into three
		// entries, and positions in all four lists stay aligned.
		string[] separators = {"#"};
		
		
		Debug.Log("inside 1");
		
		// Under the "S" prefix, StoryCount picks which name table to read. Any other prefix, or no
		// saved value, falls through to the plain Team table in the else branch.
		if(PlayerPrefs.GetString("DataPrefix")=="S")
		{
			Debug.Log("inside 2");
			// A StoryCount outside 0 to 15 matches no case, so the method returns an empty list.
			switch(StoryCount){
			case 0:
				
			Debug.Log("inside 3");
			

				// Names come from Team_Story1 through TEAMS_STORY1, but the type labels below are
				// looked up through TEAMS. Player i therefore gets the labels at position i of the
				// TEAMS[TeamIndex] lists, so the two tables must list players in the same order.
				string entries = Team_Story1[TEAMS_STORY1[TeamIndex].ToString()];
				// Split the string into individual name.
				string[] persons = entries.Split(separators, System.StringSplitOptions.None);
				
				Debug.Log("inside 4");
				entries = BatsMan_Type[TEAMS[TeamIndex].ToString()];
				string[] BatsManType = entries.Split(separators, System.StringSplitOptions.None);
				
				
				Debug.Log("inside 5");
				entries = Bowler_Bowling_Type[TEAMS[TeamIndex].ToString()];
				string[] BowlerBowlingType = entries.Split(separators, System.StringSplitOptions.None);
				
				entries = Bowler_Type[TEAMS[TeamIndex].ToString()];
				string[] BowlerHandType = entries.Split(separators, System.StringSplitOptions.None);
				
				
			// PlayerId is the player's position in the split name list, starting at 0.
			for(int i = 0; i< persons.Length; i++) {
				Player_Details player_info = new Player_Details();
				player_info.PlayerId = i;
				player_info.Name = persons[i];
				player_info.BatsmanTypeLabel = BatsManType[i];
				// string.Equals here is ordinal and case-sensitive, so only exactly "RH" gives a
				// right-hand batsman. "rh", an empty field or anything else maps to left-hand.
				player_info.batsManType = player_info.BatsmanTypeLabel.Equals("RH")?BATSMAN_TYPE.RIGH_HAND_BAT:BATSMAN_TYPE.LEFT_HAND_BAT;
				player_info.BowlerBowlingTypeLabel = BowlerBowlingType[i];
				
				// A label other than these three exact strings sets nothing, and BowlerBowlingType
				// keeps whatever value a new Player_Details starts with.
				switch(BowlerBowlingType[i]){
				case "Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.FAST_BOWLER;
					break;
				case "Medium Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
					break;
				case "Spin":
					player_info.BowlerBowlingType = BOWLER_TYPE.SPIN_BOWLER;
					break;
				}
				// Only exactly "Right-Hand" gives a right-hand bowler; every other label gives
				// left-hand.
				player_info.BowlerHandType = BowlerHandType[i].Equals("Right-Hand")?BOWLER_HAND_TYPE.RIGHT_HAND_BOWLER:BOWLER_HAND_TYPE.LEFT_HAND_BOWLER;
				team_players.Add(player_info);
			}
				break;
			// Story counts 1 to 4 read names from Team through TEAMS, the same lookup as the
			// non-story path.
			case 1:
			case 2:
			case 3:
			case 4:
				entries = Team[TEAMS[TeamIndex].ToString()];
				// Split the string into individual name.
				persons = entries.Split(separators, System.StringSplitOptions.None);
				
				
				entries = BatsMan_Type[TEAMS[TeamIndex].ToString()];
				BatsManType = entries.Split(separators, System.StringSplitOptions.None);
				
				
				
				entries = Bowler_Bowling_Type[TEAMS[TeamIndex].ToString()];
				BowlerBowlingType = entries.Split(separators, System.StringSplitOptions.None);
				
				entries = Bowler_Type[TEAMS[TeamIndex].ToString()];
				BowlerHandType = entries.Split(separators, System.StringSplitOptions.None);
				
				
				for(int i = 0; i< persons.Length; i++) {
					Player_Details player_info = new Player_Details();
					player_info.PlayerId = i;
					player_info.Name = persons[i];
					player_info.BatsmanTypeLabel = BatsManType[i];
					player_info.batsManType = player_info.BatsmanTypeLabel.Equals("RH")?BATSMAN_TYPE.RIGH_HAND_BAT:BATSMAN_TYPE.LEFT_HAND_BAT;
						player_info.BowlerBowlingTypeLabel = BowlerBowlingType[i];
						
						switch(BowlerBowlingType[i]){
							case "Fast":
								player_info.BowlerBowlingType = BOWLER_TYPE.FAST_BOWLER;
								break;
							case "Medium Fast":
								player_info.BowlerBowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
								break;
							case "Spin":
								player_info.BowlerBowlingType = BOWLER_TYPE.SPIN_BOWLER;
								break;
						}
					player_info.BowlerHandType = BowlerHandType[i].Equals("Right-Hand")?BOWLER_HAND_TYPE.RIGHT_HAND_BOWLER:BOWLER_HAND_TYPE.LEFT_HAND_BOWLER;
					team_players.Add(player_info);
				}
				break;
			// Count 5 reads names from Team_Test through TEAMS_TEST. Types still come from TEAMS,
			// so positions must match.
			case 5:
				
				
				entries = Team_Test[TEAMS_TEST[TeamIndex].ToString()];
				// Split the string into individual name.
				persons = entries.Split(separators, System.StringSplitOptions.None);
				
				
				entries = BatsMan_Type[TEAMS[TeamIndex].ToString()];
				BatsManType = entries.Split(separators, System.StringSplitOptions.None);
				
				
				
				entries = Bowler_Bowling_Type[TEAMS[TeamIndex].ToString()];
				BowlerBowlingType = entries.Split(separators, System.StringSplitOptions.None);
				
				entries = Bowler_Type[TEAMS[TeamIndex].ToString()];
				BowlerHandType = entries.Split(separators, System.StringSplitOptions.None);
				
				
			for(int i = 0; i< persons.Length; i++) {
				Player_Details player_info = new Player_Details();
				player_info.PlayerId = i;
				player_info.Name = persons[i];
				player_info.BatsmanTypeLabel = BatsManType[i];
				player_info.batsManType = player_info.BatsmanTypeLabel.Equals("RH")?BATSMAN_TYPE.RIGH_HAND_BAT:BATSMAN_TYPE.LEFT_HAND_BAT;
				player_info.BowlerBowlingTypeLabel = BowlerBowlingType[i];
				
				switch(BowlerBowlingType[i]){
				case "Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.FAST_BOWLER;
					break;
				case "Medium Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
					break;
				case "Spin":
					player_info.BowlerBowlingType = BOWLER_TYPE.SPIN_BOWLER;
					break;
				}
				player_info.BowlerHandType = BowlerHandType[i].Equals("Right-Hand")?BOWLER_HAND_TYPE.RIGHT_HAND_BOWLER:BOWLER_HAND_TYPE.LEFT_HAND_BOWLER;
				team_players.Add(player_info);
			}
				break;
			// Count 6 reads names from Team_IPL through TEAMS_IPL, with types looked up through
			// TEAMS.
			case 6:
				
				
				entries = Team_IPL[TEAMS_IPL[TeamIndex].ToString()];
				// Split the string into individual name.
				persons = entries.Split(separators, System.StringSplitOptions.None);
				
				
				entries = BatsMan_Type[TEAMS[TeamIndex].ToString()];
				BatsManType = entries.Split(separators, System.StringSplitOptions.None);
				
				
				
				entries = Bowler_Bowling_Type[TEAMS[TeamIndex].ToString()];
				BowlerBowlingType = entries.Split(separators, System.StringSplitOptions.None);
				
				entries = Bowler_Type[TEAMS[TeamIndex].ToString()];
				BowlerHandType = entries.Split(separators, System.StringSplitOptions.None);
				
				
			for(int i = 0; i< persons.Length; i++) {
				Player_Details player_info = new Player_Details();
				player_info.PlayerId = i;
				player_info.Name = persons[i];
				player_info.BatsmanTypeLabel = BatsManType[i];
				player_info.batsManType = player_info.BatsmanTypeLabel.Equals("RH")?BATSMAN_TYPE.RIGH_HAND_BAT:BATSMAN_TYPE.LEFT_HAND_BAT;
				player_info.BowlerBowlingTypeLabel = BowlerBowlingType[i];
				
				switch(BowlerBowlingType[i]){
				case "Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.FAST_BOWLER;
					break;
				case "Medium Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
					break;
				case "Spin":
					player_info.BowlerBowlingType = BOWLER_TYPE.SPIN_BOWLER;
					break;
				}
				player_info.BowlerHandType = BowlerHandType[i].Equals("Right-Hand")?BOWLER_HAND_TYPE.RIGHT_HAND_BOWLER:BOWLER_HAND_TYPE.LEFT_HAND_BOWLER;
				team_players.Add(player_info);
			}
				break;
			// Count 7 uses the same Team/TEAMS lookup as counts 1 to 4.
			case 7:
				
				
				entries = Team[TEAMS[TeamIndex].ToString()];
				// Split the string into individual name.
				persons = entries.Split(separators, System.StringSplitOptions.None);
				
				
				entries = BatsMan_Type[TEAMS[TeamIndex].ToString()];
				BatsManType = entries.Split(separators, System.StringSplitOptions.None);
				
				
				
				entries = Bowler_Bowling_Type[TEAMS[TeamIndex].ToString()];
				BowlerBowlingType = entries.Split(separators, System.StringSplitOptions.None);
				
				entries = Bowler_Type[TEAMS[TeamIndex].ToString()];
				BowlerHandType = entries.Split(separators, System.StringSplitOptions.None);
				for(int i = 0; i< persons.Length; i++) {
					Player_Details player_info = new Player_Details();
					player_info.PlayerId = i;
					player_info.Name = persons[i];
					player_info.BatsmanTypeLabel = BatsManType[i];
					player_info.batsManType = player_info.BatsmanTypeLabel.Equals("RH")?BATSMAN_TYPE.RIGH_HAND_BAT:BATSMAN_TYPE.LEFT_HAND_BAT;
						player_info.BowlerBowlingTypeLabel = BowlerBowlingType[i];
						
						switch(BowlerBowlingType[i]){
							case "Fast":
								player_info.BowlerBowlingType = BOWLER_TYPE.FAST_BOWLER;
								break;
							case "Medium Fast":
								player_info.BowlerBowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
								break;
							case "Spin":
								player_info.BowlerBowlingType = BOWLER_TYPE.SPIN_BOWLER;
								break;
						}
					player_info.BowlerHandType = BowlerHandType[i].Equals("Right-Hand")?BOWLER_HAND_TYPE.RIGHT_HAND_BOWLER:BOWLER_HAND_TYPE.LEFT_HAND_BOWLER;
					team_players.Add(player_info);
				}
				break;
			// Counts 8 to 10 use the Team_IPL/TEAMS_IPL names, as count 6 does.
			case 8:
			case 9:
			case 10:
				
				entries = Team_IPL[TEAMS_IPL[TeamIndex].ToString()];
				// Split the string into individual name.
				persons = entries.Split(separators, System.StringSplitOptions.None);
				
				
				entries = BatsMan_Type[TEAMS[TeamIndex].ToString()];
				BatsManType = entries.Split(separators, System.StringSplitOptions.None);
				
				
				
				entries = Bowler_Bowling_Type[TEAMS[TeamIndex].ToString()];
				BowlerBowlingType = entries.Split(separators, System.StringSplitOptions.None);
				
				entries = Bowler_Type[TEAMS[TeamIndex].ToString()];
				BowlerHandType = entries.Split(separators, System.StringSplitOptions.None);
				
				
			for(int i = 0; i< persons.Length; i++) {
				Player_Details player_info = new Player_Details();
				player_info.PlayerId = i;
				player_info.Name = persons[i];
				player_info.BatsmanTypeLabel = BatsManType[i];
				player_info.batsManType = player_info.BatsmanTypeLabel.Equals("RH")?BATSMAN_TYPE.RIGH_HAND_BAT:BATSMAN_TYPE.LEFT_HAND_BAT;
				player_info.BowlerBowlingTypeLabel = BowlerBowlingType[i];
				
				switch(BowlerBowlingType[i]){
				case "Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.FAST_BOWLER;
					break;
				case "Medium Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
					break;
				case "Spin":
					player_info.BowlerBowlingType = BOWLER_TYPE.SPIN_BOWLER;
					break;
				}
				player_info.BowlerHandType = BowlerHandType[i].Equals("Right-Hand")?BOWLER_HAND_TYPE.RIGHT_HAND_BOWLER:BOWLER_HAND_TYPE.LEFT_HAND_BOWLER;
				team_players.Add(player_info);
			}
				break;
			// Counts 11 and 12 use the Team/TEAMS names.
			case 11:
			case 12:
				
				entries = Team[TEAMS[TeamIndex].ToString()];
				// Split the string into individual name.
				persons = entries.Split(separators, System.StringSplitOptions.None);
				
				
				entries = BatsMan_Type[TEAMS[TeamIndex].ToString()];
				BatsManType = entries.Split(separators, System.StringSplitOptions.None);
				
				
				
				entries = Bowler_Bowling_Type[TEAMS[TeamIndex].ToString()];
				BowlerBowlingType = entries.Split(separators, System.StringSplitOptions.None);
				
				entries = Bowler_Type[TEAMS[TeamIndex].ToString()];
				BowlerHandType = entries.Split(separators, System.StringSplitOptions.None);
				
				
			for(int i = 0; i< persons.Length; i++) {
				Player_Details player_info = new Player_Details();
				player_info.PlayerId = i;
				player_info.Name = persons[i];
				player_info.BatsmanTypeLabel = BatsManType[i];
				player_info.batsManType = player_info.BatsmanTypeLabel.Equals("RH")?BATSMAN_TYPE.RIGH_HAND_BAT:BATSMAN_TYPE.LEFT_HAND_BAT;
				player_info.BowlerBowlingTypeLabel = BowlerBowlingType[i];
				
				switch(BowlerBowlingType[i]){
				case "Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.FAST_BOWLER;
					break;
				case "Medium Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
					break;
				case "Spin":
					player_info.BowlerBowlingType = BOWLER_TYPE.SPIN_BOWLER;
					break;
				}
				player_info.BowlerHandType = BowlerHandType[i].Equals("Right-Hand")?BOWLER_HAND_TYPE.RIGHT_HAND_BOWLER:BOWLER_HAND_TYPE.LEFT_HAND_BOWLER;
				team_players.Add(player_info);
			}
				break;
			// Counts 13 to 15 use the Team_Test/TEAMS_TEST names, as count 5 does.
			case 13:
			case 14:
			case 15:
				
				
				entries = Team_Test[TEAMS_TEST[TeamIndex].ToString()];
				// Split the string into individual name.
				persons = entries.Split(separators, System.StringSplitOptions.None);
				
				
				entries = BatsMan_Type[TEAMS[TeamIndex].ToString()];
				BatsManType = entries.Split(separators, System.StringSplitOptions.None);
				
				
				
				entries = Bowler_Bowling_Type[TEAMS[TeamIndex].ToString()];
				BowlerBowlingType = entries.Split(separators, System.StringSplitOptions.None);
				
				entries = Bowler_Type[TEAMS[TeamIndex].ToString()];
				BowlerHandType = entries.Split(separators, System.StringSplitOptions.None);
				
				
			for(int i = 0; i< persons.Length; i++) {
				Player_Details player_info = new Player_Details();
				player_info.PlayerId = i;
				player_info.Name = persons[i];
				player_info.BatsmanTypeLabel = BatsManType[i];
				player_info.batsManType = player_info.BatsmanTypeLabel.Equals("RH")?BATSMAN_TYPE.RIGH_HAND_BAT:BATSMAN_TYPE.LEFT_HAND_BAT;
				player_info.BowlerBowlingTypeLabel = BowlerBowlingType[i];
				
				switch(BowlerBowlingType[i]){
				case "Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.FAST_BOWLER;
					break;
				case "Medium Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
					break;
				case "Spin":
					player_info.BowlerBowlingType = BOWLER_TYPE.SPIN_BOWLER;
					break;
				}
				player_info.BowlerHandType = BowlerHandType[i].Equals("Right-Hand")?BOWLER_HAND_TYPE.RIGHT_HAND_BOWLER:BOWLER_HAND_TYPE.LEFT_HAND_BOWLER;
				team_players.Add(player_info);
			}
				break;
				
			}
		}
		else
		{
						
			// Without the story prefix, the names and all three label lists are keyed by the same
			// TEAMS[TeamIndex] string.
			string entries = Team[TEAMS[TeamIndex].ToString()];
			// Split the string into individual name.
			string[] persons = entries.Split(separators, System.StringSplitOptions.None);
			
			
			entries = BatsMan_Type[TEAMS[TeamIndex].ToString()];
			string[] BatsManType = entries.Split(separators, System.StringSplitOptions.None);
			
			
			
			string bowlingTypeEntries = Bowler_Bowling_Type[TEAMS[TeamIndex].ToString()];
			string[] BowlerBowlingType = bowlingTypeEntries.Split(separators, System.StringSplitOptions.None);
			
			string handTypeEntries = Bowler_Type[TEAMS[TeamIndex].ToString()];
			string[] BowlerHandType = handTypeEntries.Split(separators, System.StringSplitOptions.None);
			
			
			for(int i = 0; i< persons.Length; i++) {
				Player_Details player_info = new Player_Details();
				player_info.PlayerId = i;
				player_info.Name = persons[i];
				player_info.BatsmanTypeLabel = BatsManType[i];
				player_info.batsManType = player_info.BatsmanTypeLabel.Equals("RH")?BATSMAN_TYPE.RIGH_HAND_BAT:BATSMAN_TYPE.LEFT_HAND_BAT;
				player_info.BowlerBowlingTypeLabel = BowlerBowlingType[i];
				
				switch(BowlerBowlingType[i]){
				case "Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.FAST_BOWLER;
					break;
				case "Medium Fast":
					player_info.BowlerBowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
					break;
				case "Spin":
					player_info.BowlerBowlingType = BOWLER_TYPE.SPIN_BOWLER;
					break;
				}
				player_info.BowlerHandType = BowlerHandType[i].Equals("Right-Hand")?BOWLER_HAND_TYPE.RIGHT_HAND_BOWLER:BOWLER_HAND_TYPE.LEFT_HAND_BOWLER;
				team_players.Add(player_info);
				
			}
		}
		
		// The list is empty when the story switch matched no case or when no names were found.
		return team_players;
	}
	
	/// <summary>
	/// Order matters here. The round index is loaded first, and isPlayerInGroupA is set next,
	/// because GetTournamentOpponentTeam reads both. TourGroundIndex is saved only after that call,
	/// because the call is what sets it.
	/// </summary>
	public void setTournamentParameters()
	{
		playerTournamentRoundIndex = PlayerPrefs.GetInt("playerTournamentRoundIndex");
		playerTournamentWinCount = PlayerPrefs.GetInt("playerTournamentWinCount");
		
		PlayerPrefs.SetInt("TournamentplayerTeamIndex", TournamentplayerTeamIndex);
		
		if(Group_A.Contains(TEAMS[TournamentplayerTeamIndex]))
		{
			isPlayerInGroupA = true;
			// The saved flag is inverted relative to the bool: 0 is stored when the player is in
			// group A, and 1 when in group B.
			PlayerPrefs.SetInt("isPlayerInGroupA",0);
			// ArrayList.IndexOf gives -1 when the team is absent. The else branch assumes the team
			// is in Group_B and also gets -1 if it is not.
			playerTeamGroupIndex = Group_A.IndexOf(TEAMS[TournamentplayerTeamIndex]);
		}
		else
		{
			isPlayerInGroupA = false;
			PlayerPrefs.SetInt("isPlayerInGroupA",1);
			playerTeamGroupIndex = Group_B.IndexOf(TEAMS[TournamentplayerTeamIndex]);
		}
		
		// This must run after the group decision, because the opponent lookup picks Group_A or
		// Group_B from isPlayerInGroupA.
		TournamentOppenentTeamIndex = GetTournamentOpponentTeam((string)TEAMS[TournamentplayerTeamIndex]);
		
		
		// The ground key is prefixed with DataPrefix, so different prefixes keep separate saved
		// grounds.
		PlayerPrefs.SetInt(DataPrefix+"GroundIndexSET", TourGroundIndex);
		PlayerPrefs.SetInt("TournamentOppenentTeamIndex", TournamentOppenentTeamIndex);
		
	}
	
	/// <summary>
	/// Returns the TEAMS index of this round's opponent. Rounds 0 to 2 read the fixture string,
	/// round 3 is the semifinal, round 4 is the final, and any higher round resets the tournament
	/// and returns 0. Every call sets updatePlayerTournamentRoundIndex to true, and every call
	/// except the reset sets TourGroundIndex.
	/// </summary>
	int GetTournamentOpponentTeam(string playerTeam)
	{
		
		updatePlayerTournamentRoundIndex  = true;
		
		if(playerTournamentRoundIndex <=2){
			// Fields 0 to 2 of the fixture string are the opponents for rounds 0 to 2, and fields
			// 3 to 5 are the ground names for those rounds. For round 1, the opponent is field 1
			// and the ground is field 4. The string needs at least six fields.
			string fixtureEntries = Matches[playerTeam];
			string[] opponentTeam = fixtureEntries.Split(new char[]{'#'});
			
			// GROUND.IndexOf gives -1 if the ground name is not listed.
			TourGroundIndex = GROUND.IndexOf(opponentTeam[playerTournamentRoundIndex + 3]);
			
			ArrayList playerGroup =  isPlayerInGroupA? Group_A : Group_B;
			opponentTeamGroupindex = playerGroup.IndexOf(opponentTeam[playerTournamentRoundIndex]);
			
			// These record the group positions of the two fixture opponents not played this round.
			// For round 0 that is fields 1 and 2, for round 1 fields 2 and 0, and for round 2
			// fields 0 and 1.
			switch(playerTournamentRoundIndex){
			case 0:
				otherGroupTeam_1 = playerGroup.IndexOf(opponentTeam[1]);
				otherGroupTeam_2 = playerGroup.IndexOf(opponentTeam[2]);
				break;
			case 1:
				otherGroupTeam_1 = playerGroup.IndexOf(opponentTeam[2]);
				otherGroupTeam_2 = playerGroup.IndexOf(opponentTeam[0]);
				break;
			case 2:
				otherGroupTeam_1 = playerGroup.IndexOf(opponentTeam[0]);
				otherGroupTeam_2 = playerGroup.IndexOf(opponentTeam[1]);
				break;
			}
			
			// Both knockout slots are cleared during group play, so rounds 3 and 4 draw new
			// opponents.
			PlayerPrefs.SetInt("SemiFinalTeamIndex", -1);
			PlayerPrefs.SetInt("FinalTeamIndex", -1);
			// Returns -1 if the opponent name is not in TEAMS.
			return TEAMS.IndexOf(opponentTeam[playerTournamentRoundIndex]);
		}
		else if(playerTournamentRoundIndex==3){
			ArrayList otherGroup = isPlayerInGroupA? Group_B : Group_A;
			
			// -1 means no semifinal opponent has been drawn yet. Once a slot is saved, it is
			// reused on later calls, so repeating round 3 returns the same opponent.
			if(PlayerPrefs.GetInt("SemiFinalTeamIndex") == -1)
			{
				// Random.Range with ints excludes the maximum, giving 0 to 99. The test <= 50
				// passes for 51 of the 100 values, so the first half is chosen 51% of the time.
				// Since each helper also splits 51/49, slot 0 is drawn with probability 0.51 ×
				// 0.51 ≈ 0.26.
				int rand_semi = Random.Range(0,100);
				
				if(rand_semi <= 50)
				{
					selectFromPart1(otherGroup);
				}
				else{
					selectFromPart2(otherGroup);
				}
				
				// Semifinal slots 0 and 1 are played on ground 0, and slots 2 and 3 on ground 2.
				if( PlayerPrefs.GetInt("SemiFinalTeamIndex") <= 1)
				{
					TourGroundIndex = 0;
				}
				else
				{
					TourGroundIndex = 2;
				}

				// The slot indexes the other group directly, so that group needs at least four
				// teams.
				return TEAMS.IndexOf(otherGroup[PlayerPrefs.GetInt("SemiFinalTeamIndex")]);
			
			}
			else
			{
			
				if( PlayerPrefs.GetInt("SemiFinalTeamIndex") <= 1)
				{
					TourGroundIndex = 0;
				}
				else
				{
					TourGroundIndex = 2;
				}
			
			
				return TEAMS.IndexOf(otherGroup[PlayerPrefs.GetInt("SemiFinalTeamIndex")]);
			}
			
		}
		else if(playerTournamentRoundIndex==4)
		{
			ArrayList otherGroup = isPlayerInGroupA? Group_B : Group_A;
			
			// The final is always played on ground 1.
			TourGroundIndex = 1;
			
			if(PlayerPrefs.GetInt("FinalTeamIndex") == -1)
			{
				// The final opponent is drawn from the other half of the other group. Semifinal
				// slots 0 and 1 lead to final slots 2 and 3, and the reverse, so the final
				// opponent is never the semifinal one.
				if(PlayerPrefs.GetInt("SemiFinalTeamIndex") <= 1){
					selectFromFinalPart2();
				}
				else{
					SelectFromFinalPart1();
				}
			
				return TEAMS.IndexOf(otherGroup[PlayerPrefs.GetInt("FinalTeamIndex")]);
			}
			else
			{
				return TEAMS.IndexOf(otherGroup[PlayerPrefs.GetInt("FinalTeamIndex")]);
			}
		}
		else
		{
			// Past round 4 the tournament is reset and TEAMS index 0 is returned. TourGroundIndex
			// keeps its previous value.
			resetTournament();
			return 0;
		}
	}
	
	
	/// <summary>
	/// Writes the starting tournament values to PlayerPrefs. Both knockout slots go back to -1, so
	/// the next knockout rounds draw again. The in-memory round and win count are also zeroed, so
	/// code that reads them before the next load sees the reset state. ResetGroupsPointTable runs
	/// last.
	/// </summary>
	void resetTournament()
	{
		PlayerPrefs.SetInt("TournamentplayerTeamIndex", 0);
		PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 0);
		PlayerPrefs.SetInt("playerTournamentRoundIndex", 0);
		PlayerPrefs.SetInt("SemiFinalTeamIndex", -1);
		PlayerPrefs.SetInt("FinalTeamIndex", -1);
		
		PlayerPrefs.SetInt("playerTournamentRoundIndex", 0);
		PlayerPrefs.SetInt("playerTournamentWinCount", 0);
		
		playerTournamentWinCount = 0;
		playerTournamentRoundIndex = 0;
		
		ResetGroupsPointTable();
	}
	
	/// <summary>
	/// Saves semifinal slot 0 with 51% chance and slot 1 otherwise, using the same 0 to 99 range as
	/// the caller.
	/// </summary>
	void selectFromPart1(ArrayList Group)
	{
		if(Random.Range(0,100) <= 50)
		{
			PlayerPrefs.SetInt("SemiFinalTeamIndex", 0);
		}else{
			PlayerPrefs.SetInt("SemiFinalTeamIndex", 1);
		}
	}
	
	/// <summary>
	/// Saves semifinal slot 2 with 51% chance and slot 3 otherwise.
	/// </summary>
	void selectFromPart2(ArrayList Group)
	{
		if(Random.Range(0,100) <= 50)
		{
			PlayerPrefs.SetInt("SemiFinalTeamIndex", 2);
		}
		else{
			PlayerPrefs.SetInt("SemiFinalTeamIndex", 3);
		}
	}
	
	/// <summary>
	/// Saves final slot 0 with 51% chance and slot 1 otherwise.
	/// </summary>
	void SelectFromFinalPart1()
	{
		if(Random.Range(0,100) <= 50)
		{
			PlayerPrefs.SetInt("FinalTeamIndex", 0);
		}else{
			PlayerPrefs.SetInt("FinalTeamIndex", 1);
		}
	}
	
	/// <summary>
	/// Saves final slot 2 with 51% chance and slot 3 otherwise.
	/// </summary>
	void selectFromFinalPart2()
	{
		if(Random.Range(0,100) <= 50)
		{
			PlayerPrefs.SetInt("FinalTeamIndex", 2);
		}
		else{
			PlayerPrefs.SetInt("FinalTeamIndex", 3);
		}
	}

	
	/// <summary>
	/// Adds to the saved total rather than to the field, so the PlayerPrefs value is the source of
	/// truth; a missing key counts as 0. For example, a saved 120 plus 30 stores 150. A negative
	/// argument lowers the total, and int addition wraps on overflow. Only this match's amount goes
	/// to the in-game controller, and only when one exists.
	/// </summary>
	public void updateTotalcoinsEarned(int coinsEarned){


		TotalCoinsEarned  = PlayerPrefs.GetInt("TotalCoinsEarned")+coinsEarned;
		PlayerPrefs.SetInt("TotalCoinsEarned",TotalCoinsEarned);
		if(InGamecontroller.SharedInstance != null){
			Debug.Log(" Coins >Win 1 > " + PlayerPrefs.GetInt("TotalCoinsEarned"));	
			InGamecontroller.SharedInstance.CurrentCoinsEarned =coinsEarned;
		}
	}

    /// <summary>
    /// Places the panel fully off-screen at -724. It sets moveOut to -1, so Update leaves the panel
    /// where it is until moveOut becomes 1 or 0.
    /// </summary>
    public void setSettingParameters()
        {
            settingsPanelX = -724;
            moveOut = -1;
        }

    /// <summary>
    /// Moves a fixed 100 units per frame, so the slide speed depends on frame rate. Sliding in from
    /// -724 takes 8 frames: after 7 steps it is at -24, and the 8th step would give 76, which is
    /// clamped to 0. moveOut stays 1 afterwards, so the clamp repeats each frame. Sliding out ends
    /// at -724 and sets moveOut to -1, which stops further movement.
    /// </summary>
    void Update()
    {
        if (moveOut == 1)
        {
            settingsPanelX += 100;
            if (settingsPanelX >= 0)
            {
                settingsPanelX = 0;
            }
        }
        else if (moveOut == 0)
        {
            settingsPanelX -= 100;
            if (settingsPanelX <= -724)
            {
                settingsPanelX = -724;
                moveOut = -1;
            }
        }
    }

    /// <summary>
    /// An immediate-mode screen drawn every GUI pass in a 960×640 layout. Each option is a pair of
    /// invisible buttons followed by textures drawn over the same rectangles, so the images show
    /// the current value in the same pass as a click. Choices stay in fields until Back is pressed.
    /// </summary>
    public void settings()
    {
        gui.isBackKeyPressed = false;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);

        gui.DrawTexture(36, 140, 886, 360, IMAGE_TYPE.Bk_Tex_QP_TeamSelect_BG);
        gui.Label(404, 158, 150, 40, "SETTINGS", 28, Color.white, TextAnchor.MiddleCenter);
        gui.DrawTexture(232, 205, 501, 1, IMAGE_TYPE.Bk_Tex_Common_PopUp_Thin_Line);

        gui.DrawTexture(45, 230, 867, 160, IMAGE_TYPE.Bk_Tex_Settings_tab_layout);
        // The top button turns sound on (1) and the bottom one turns it off (0). Commentary and
        // controls follow the same top-is-1 pattern.
        if (gui.Button(52, 284, 161, 44, ""))
        {
            soundCount = 1;
        }
        if (gui.Button(52, 333, 161, 44, ""))
        {
            soundCount = 0;
        }
        // A value other than 0 or 1 matches no case, so no images are drawn over these buttons.
        switch (soundCount)
        {
            case 0:
                gui.DrawTexture(52, 284, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Sound_on_btn_normal);
                gui.DrawTexture(52, 333, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Sound_off_btn_active);
                break;
            case 1:
                gui.DrawTexture(52, 284, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Sound_on_btn_active);
                gui.DrawTexture(52, 333, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Sound_off_btn_normal);
                break;
        }
        if (gui.Button(224, 284, 161, 44, ""))
        {
            commentraryCount = 1;
        }
        if (gui.Button(224, 333, 161, 44, ""))
        {
            commentraryCount = 0;
        }
        switch (commentraryCount)
        {
            case 0:
                gui.DrawTexture(224, 284, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Sound_on_btn_normal);
                gui.DrawTexture(224, 333, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Sound_off_btn_active);
                break;
            case 1:
                gui.DrawTexture(224, 284, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Sound_on_btn_active);
                gui.DrawTexture(224, 333, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Sound_off_btn_normal);
                break;
        }
        if (gui.Button(398, 284, 161, 44, ""))
        {
            controlCount = 1;
        }
        if (gui.Button(398, 333, 161, 44, ""))
        {
            controlCount = 0;
        }
        switch (controlCount)
        {
            case 0:
                gui.DrawTexture(398, 284, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_PlayControl_tap_btn_normal);
                gui.DrawTexture(398, 333, 161, 44, IMAGE_TYPE.Bk_Tex_QP_PlayControl_swipe_btn_active);
                break;
            case 1:
                gui.DrawTexture(398, 284, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_PlayControl_tap_btn_active);
                gui.DrawTexture(398, 333, 161, 44, IMAGE_TYPE.Bk_Tex_QP_PlayControl_swipe_btn_normal);
                break;
        }
        // Camera is the opposite way round: the top button sets 0 and the bottom one sets 1.
        if (gui.Button(573, 284, 161, 44, ""))
        {
            cameraCount = 0;
        }
        if (gui.Button(573, 333, 161, 44, ""))
        {
            cameraCount = 1;
        }
        switch (cameraCount)
        {
            case 0:
                gui.DrawTexture(573, 284, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Camera_front_btn_active);
                gui.DrawTexture(573, 333, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Camera_back_btn_normal);
                break;
            case 1:
                gui.DrawTexture(573, 284, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Camera_front_btn_normal);
                gui.DrawTexture(573, 333, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Camera_back_btn_active);
                break;
        }

        // GUIStyle.none makes these buttons draw no background of their own, leaving only the
        // textures below.
        if (gui.Button(746, 284, 161, 44, "",GUIStyle.none))
        {
            isAutoBowling = true;
        }

        if (gui.Button(746, 333, 161, 44, "",GUIStyle.none))
        {
            isAutoBowling = false;
        }

        if(isAutoBowling)
        {
        gui.DrawTexture(746, 284, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Bowling_auto_btn_active);
        gui.DrawTexture(746, 333, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Bowling_manual_btn_normal);
        }
        else
        {
            gui.DrawTexture(746, 284, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Bowling_auto_btn_normal);
            gui.DrawTexture(746, 333, 161, 44, IMAGE_TYPE.Bk_Tex_Settings_Bowling_manual_btn_active);
        }

        gui.Label(35, 390, 580, 40, "* Bowling Settings only for King of Swing & Story Mode", 20, Color.white, TextAnchor.MiddleCenter);

        // Opens the policy page in the system browser through Application.OpenURL.
        if (gui.Button(386, 450, 186, 36, IMAGE_TYPE.Bk_Tex_Settings_privacy_policy_btn, IMAGE_TYPE.Bk_Tex_Settings_privacy_policy_btn, false, null, ""))
        {

            Application.OpenURL("http://studio.example/policies.php");
        }
        gui.DrawTexture(0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
        if (gui.Button(0, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Back_Normal, IMAGE_TYPE.Bk_Btn_Back_Normal, false, null, ""))
        {
            setTimeScale(1);
            // Each case saves the current value. A value other than 0 or 1 saves nothing, but it
            // still reaches the sound manager below as false.
            switch (soundCount)
            {
                case 0:
                    soundCount = 0;
                    PlayerPrefs.SetInt("soundON", 0);
                    break;
                case 1:
                    soundCount = 1;
                    PlayerPrefs.SetInt("soundON", 1);
                    break;
            }
            switch (commentraryCount)
            {
                case 0:
                    commentraryCount = 0;
                    PlayerPrefs.SetInt("commentaryON", 0);
                    break;
                case 1:
                    commentraryCount = 1;
                    PlayerPrefs.SetInt("commentaryON", 1);
                    break;
            }
            MySound.SharedInstance.setSoundMode(soundCount == 1 ? true : false);
            MySound.SharedInstance.setCommentaryMode(commentraryCount == 1 ? true : false);
            // In fun mode the control choice is neither applied nor saved. Value 2 selects
            // joystick mode, but the buttons on this screen only set 0 or 1.
            if (!isFunMode)
            {
                switch (controlCount)
                {
                    case 0:
                        isButtonMode = false;
                        isJoyStickMode = false;
                        break;
                    case 1:
                        isButtonMode = true;
                        isJoyStickMode = false;
                        break;
                    case 2:
                        isButtonMode = false;
                        isJoyStickMode = true;
                        break;
                }
                PlayerPrefs.SetInt("controlCount", controlCount);
            }
            PlayerPrefs.SetInt("isAutoBallMode", isAutoBowling ? 1 : 0);
            // Saved one higher than the field, so the top choice (0) is stored as 1 and the bottom
            // choice (1) as 2.
            PlayerPrefs.SetInt("cameraCount", cameraCount + 1);
            // LiveScoreCount has no control on this screen and is saved as it stands.
            PlayerPrefs.SetInt("LiveScoreON", LiveScoreCount);
            // Without an in-game controller there is no match to return to, so the screen goes to
            // the main menu. Otherwise it restores the state that opened it.
            if (InGamecontroller.SharedInstance == null)
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
            }
            else
            {
                GameStates.SetCurrent_State_TO(GameStates.previousState);
            }
        }
    }

    /// <summary>
    /// A coroutine that must be started with StartCoroutine. After half a second it goes to the
    /// main menu when no in-game controller exists, and to INGAME otherwise.
    /// </summary>
    IEnumerator WaitFortap()
    {
        yield return new WaitForSeconds(0.5f);
        if(InGamecontroller.SharedInstance == null)
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
        }
        else
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        }
    }

	
	/// <summary>
	/// The state is set before the MainMenu scene is loaded, so the menu state is already in place
	/// when the scene changes.
	/// </summary>
	IEnumerator WaitFortapToMainMenu()
	{
		yield return new WaitForSeconds(0.9f);
		GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// Switches to INGAME after the given number of seconds.
	/// </summary>
	IEnumerator WaitFortapToInGame(float  waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
	}



}
