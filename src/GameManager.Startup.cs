/*
 * Handles the game manager's startup and its moves between screens. Start loads game data,
 * registers the states and picks the first screen from the stored agreement flag and isShowMenu.
 * PostRequest fetches an app-status JSON, and Analytics_CallBack uses its isGameAnalytics field to
 * choose between main menu and game load. Firebase handlers keep the push token, which
 * PostRequest_Momagic posts with device details. StateDelay switches state after a delay, and
 * stopAllCoroutine, shared with GoTOMainMenu, blocks that switch once the main menu is requested.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON; 
using UnityEngine.Networking; 
using System;

// Firebase Imports 
using Firebase;
using Firebase.Messaging;

public partial class GameManager : MonoBehaviour {

		// For JSON Code

		IEnumerator PostRequest()
				{
				// The query string names the function and app key; the posted form is empty, so
				// every parameter travels in the URL.
				string GameAnalytics_URL = "http://analytics.example/app_installer/mobile_api.php?function=getAppStatus" + "&app_key="+"FOOT_BALL";

				WWWForm form = new WWWForm();

				using(UnityWebRequest www = UnityWebRequest.Post(GameAnalytics_URL, form))
				{
						yield return www.Send();

						// Only network errors are checked; on one, isShowMenu becomes 1 but the
						// state is not changed here.
						if(www.isNetworkError)
						{
								Debug.Log("Is Network ON " + www.isNetworkError);			
								isShowMenu = 1;
						}
						else
						{
							
								ResponseString = www.downloadHandler.text.ToString();			
								Analytics_CallBack();
						}
				}
		}
							
		void Analytics_CallBack()
		{			
			JSONNode AnalyticsNode = JSON.Parse (ResponseString); 
			// isGameAnalytics equal to 1 leads to the main menu, and any other value leads to game
			// load.
			isShowMenu = AnalyticsNode["isGameAnalytics"];				
			Status = AnalyticsNode["status"];		

			if(isShowMenu == 1)
			{
				GameStates.SetCurrent_State_TO (GAME_STATE.BK_MAIN_MENU);
			}
			else
			{
				GameStates.SetCurrent_State_TO (GAME_STATE.BK_MAIN_GAME_LOAD);
			}
			
		}

    /// <summary>
    /// RegisterGameStates runs before any SetCurrent_State_TO call in this method.
    /// </summary>
    void Start ()
		{

			
			setGameData();

			StartTime = Time.time;
			RegisterGameStates ();			

			// GetInt returns 0 for a key that was never set, so a first run shows the agreement
			// screen.
			if(PlayerPrefs.GetInt("EndUserScreen") == 0){
				GameStates.SetCurrent_State_TO (GAME_STATE.END_USER_AGREEMENT);
			}else{
				CheckForAnalytics();
				
				if(isShowMenu == 1)
				{
					GameStates.SetCurrent_State_TO (GAME_STATE.BK_MAIN_MENU);
				}
				else
				{
					GameStates.SetCurrent_State_TO (GAME_STATE.BK_MAIN_GAME_LOAD);
				}
			}

			
    }

		public void InitialiseFirebase(){
			
			// Each call adds another subscription, so calling this twice runs each handler twice
			// per event.
			FirebaseMessaging.TokenReceived += OnTokenReceived;
			FirebaseMessaging.MessageReceived += OnMessageReceived;
		}

		public void OnTokenReceived (object sender, TokenReceivedEventArgs token){
			UnityEngine.Debug.Log("Received Registration Token");
			// FCM_Token is the value PostRequest_Momagic later posts as fcmid.
			SharedInstance.FCM_Token = token.Token.ToString();
			UnityEngine.Debug.Log("Received Registration Token");
			StartCoroutine (CallDelay (5f));
		}

		/// <summary>
		/// Only logs before and after waiting waitTime seconds, with no other effect.
		/// </summary>
		IEnumerator CallDelay(float waitTime){
			UnityEngine.Debug.Log ("UNITY : In delay Method ");		
		    yield return new WaitForSeconds(waitTime);		
		  	UnityEngine.Debug.Log ("UNITY : In delay Method After 2.5f");
		}

		public void OnMessageReceived(object sender, MessageReceivedEventArgs e)
		{
			UnityEngine.Debug.Log ("Received a new message from: " + e.Message.From);
		}

		public void MoMagicPushService(){
			UnityEngine.Debug.Log ("Call Push URL");

			StartCoroutine (PostRequest_Momagic ());

			UnityEngine.Debug.Log ("Push URL Called");
		}

		IEnumerator PostRequest_Momagic()
				{					
					// Reads the Android secure android_id through the current Unity activity, so
					// this only works in an Android player.
					AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
					AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
					AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure");
					string android_id = secure.CallStatic<string>("getString", contentResolver, "android_id");
		
					UnityEngine.Debug.Log ("UNITY : android_id "+ android_id);					

						string URL = "https://push.example/";

						WWWForm Device_Details = new WWWForm();
						
						Device_Details.AddField("androidid", android_id);					
						Device_Details.AddField("fcmid",FCM_Token );
						Device_Details.AddField("model", SystemInfo.deviceModel);
						Device_Details.AddField("manufacturer", SystemInfo.deviceModel);
						Device_Details.AddField("android_ver",SystemInfo.operatingSystem);
						Device_Details.AddField("apk_ver",apk_version );
						Device_Details.AddField("appname", app_name);
						
					
						// Network errors are ignored; otherwise the body is stored and passed to
						// MoMagic_HandleCallback.
						using (UnityWebRequest www = UnityWebRequest.Post(URL, Device_Details))

						{
								yield return www.Send();

								if(www.isNetworkError)
								{
								}
								else
								{ 
									
									MoMagicResponseString = www.downloadHandler.text.ToString();			
									MoMagic_HandleCallback();
								}
						}
				}
							
		void MoMagic_HandleCallback()
		{	
			JSONNode MoMagicNode = JSON.Parse (MoMagicResponseString); 
		}

	void OnApplicationPause(bool paused){
	}
		
	void OnApplicationQuit(){
		
		// Saves the group table first, and then PlayerPrefs.Save writes the stored preferences to
		// disk.
		saveGroupTable();
		PlayerPrefs.Save ();
		SetGameLevel ();	
	}
	
	public void setGameStateAfter(GAME_STATE state,float sec){
		// Clears the flag so an earlier main-menu request does not suppress this delayed switch.
		stopAllCoroutine = false;
		StartCoroutine (StateDelay (state, sec));
	}
	IEnumerator StateDelay(GAME_STATE state,float sec){
		
		yield return new WaitForSeconds(sec);
		// Tournament parameters are set before the group points table is shown.
		if(state == GAME_STATE.GROUP_POINTS_TABLE)
			setTournamentParameters();
		
		if(InGamecontroller.SharedInstance!=null){
		// If the in-game controller exists and the current or target state is a player-selection
		// screen, both selection flags are set and the in-game state resets to toss or player
		// select.
		if (GameStates.currentState == GAME_STATE.BATSMAN_SELECT_SCREEN || GameStates.currentState == GAME_STATE.BOWLER_SELECT_SCREEN || state == GAME_STATE.BATSMAN_SELECT_SCREEN || state == GAME_STATE.BOWLER_SELECT_SCREEN || state == GAME_STATE.START_BATSMAN_SELECT_SCREEN || GameStates.currentState == GAME_STATE.START_BATSMAN_SELECT_SCREEN) {
			selectBatsman = true;
			selectBowler = true;


			if(!Application.isLoadingLevel && InGamecontroller.SharedInstance != null)
				InGamecontroller.SharedInstance.setCurrentInGameStateTo(InGamecontroller.SharedInstance.showPlayerSelectScreenAtStart?INGAME_STATES.TOSS_SHELL:INGAME_STATES.SELECT_PLAYERS);
		
	 	}
		}

		// The switch is skipped while in GAME_DECISION or after a main-menu request has set
		// stopAllCoroutine.
		if (GameStates.currentState != GAME_STATE.GAME_DECISION &&  !stopAllCoroutine)
			GameStates.SetCurrent_State_TO(state);

		// After the main menu state is set, the MainMenu scene loads and other pending coroutines
		// stop.
		if(state == GAME_STATE.BK_MAIN_MENU){
			stopAllCoroutine = true ;
			Application.LoadLevel("MainMenu");
			StopAllCoroutines ();
		}
	}

	public void GoTOMainMenu(){
		setTimeScale (1);
		// Save errors are logged and swallowed, so leaving for the menu still goes ahead.
		try{		
			PlayerPrefs.SetInt(DataPrefix+"isShowGameSaveDataPopup",1);	
			SaveData();
		}catch(Exception e){
			UnityEngine.Debug.Log("exception "+e.Message);
		}
		gui.isBackKeyPressed = false;
		stopAllCoroutine = true ;
		StopAllCoroutines ();
		GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
		// Removes a leftover cloned image display before the scene changes.
		if(GameObject.Find("ImageDisplay(Clone)")!=null)
		{
			Destroy(GameObject.Find("ImageDisplay(Clone)"));
		}
		Application.LoadLevel("MainMenu");
	}
	

	/// <summary>
	/// Immediate-mode popup laid out on a fixed 960x640 grid and redrawn every GUI pass; YES calls
	/// GoTOMainMenu.
	/// </summary>
	public void GoTO_Main_Menu_Popup(){
		GUI.enabled = true;
		GUI.depth = -10;
		gui.isBackKeyPressed = false;
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture (132, 223, 692, 350, IMAGE_TYPE.FHC_TEX_SETTINGS_BG);
		
		gui.Label (220 , 208, 520, 250, "DO YOU WANT TO RETURN TO MAIN MENU?", 28, Color.white, TextAnchor.MiddleCenter);

		if (gui.Button (312, 385, 134, 70, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_SELECTED)) {
			GoTOMainMenu ();
		}
				gui.Label (330, 395, 100, 50, "YES", 30, Color.white, TextAnchor.MiddleCenter);								
		
				// NO, or a backKeycount of 2 or more, closes the popup: time scale is restored,
				// back-key state is cleared and the current state is set to itself again.
				if (gui.Button (525, 385, 134, 70, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_SELECTED) ||		
				 	 gui.backKeycount >= 2)
				{
					setTimeScale (1);										
					gui.isBackKeyPressed = false;
					gui.backKeycount = 0;
					GameStates.SetCurrent_State_TO(GameStates.currentState);

				}				
				gui.Label (565, 395,50, 50, "NO", 30 ,Color.white, TextAnchor.MiddleCenter);
	}



}
