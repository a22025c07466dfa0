/*
 * Drives the menus with scripted taps, swipes and the back key through Run, and checks
 * GameStates.currentState, the drawn labels, saved PlayerPrefs and the menu music source. Each
 * test starts with Launch. A "quit" followed by a second Launch checks what carries over between
 * runs. Shows and AgreementTop both search the draw records in Engine.LastDrawn.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The menu jobs: the agreement, the main menu hub, settings, help and about.
/// </summary>
public class MenuTests : GameTest
{
	/// <summary>
	/// On a fresh save the agreement screen comes first, and this tap accepts it. After that the
	/// main menu is reached.
	/// </summary>
	const string Agree = "tap 753 471";

	/// <summary>
	/// Matches only texture records, by exact name. The settings and help tests use it to tell
	/// which toggle or page is drawn.
	/// </summary>
	static bool Shows(string texture)
	{
		return Engine.LastDrawn.Exists(record => record.kind == "texture" && record.text == texture);
	}

	/// <summary>
	/// Gives the y of the agreement text's rect. The drop in this value between two calls measures
	/// how far a swipe scrolled.
	/// </summary>
	static float AgreementTop()
	{
		return Engine.LastDrawn.Find(record => record.text.StartsWith("This End User Agreement")).rect.y;
	}

	/// <summary>
	/// Reads the AudioSource under the camera's MAIN_MENU child. The sound setting is checked
	/// through whether it plays.
	/// </summary>
	static bool IsMenuMusicPlaying()
	{
		return Camera.main.transform.Find("MAIN_MENU").GetComponent<AudioSource>().isPlaying;
	}

	[Fact]
	public void AgreementShowsUntilAgreedThenTheMenuOpensAtOnce()
	{
		Launch();
		Assert.Equal(GAME_STATE.END_USER_AGREEMENT, GameStates.currentState);
		Assert.Contains("End User Agreement", Labels);
		// A drag scrolls the text as far a minute later as at the start.
		float top = AgreementTop();
		Run("swipe 480 400 480 300");
		// For example, if top is 50 and the first swipe leaves the text at 30, step is 20. The
		// second swipe must then bring it to 10, the same step again.
		float step = top - AgreementTop();
		Run("wait 60", "swipe 480 400 480 300");
		Assert.True(step > 0);
		Assert.Equal(top - 2 * step, AgreementTop());
		// The other agreement button asks the engine to quit instead of opening the menu.
		Run("tap 213 471");
		Assert.True(Engine.QuitRequested);

		Launch();
		Assert.Equal(GAME_STATE.END_USER_AGREEMENT, GameStates.currentState);
		Run(Agree);
		// Accepting saves EndUserScreen as 1. That is why the third Launch opens straight on the
		// main menu.
		Assert.Equal(1, PlayerPrefs.GetInt("EndUserScreen"));
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
		// 2000 is the coin balance the main menu shows on a fresh save.
		Assert.Contains("2000", Labels);
		// PlayerPrefs outlive "quit", so the next Launch sees the saved agreement.
		Run("quit");

		Launch();
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
	}

	[Fact]
	public void MainMenuButtonsReachTheirScreensAndLinksOpen()
	{
		Launch();
		// The back key does nothing on the main menu, and leaves nothing for the next screen.
		Run(Agree, "back");
		// screens and buttons are parallel arrays: buttons[i] must open screens[i]. The Back tap
		// at 100 612 then returns to the menu before the next button.
		GAME_STATE[] screens = { GAME_STATE.BK_STORY_SELECTION, GAME_STATE.BK_CHALLENGES, GAME_STATE.SELECT_TEAM, GAME_STATE.STORE, GAME_STATE.ABOUT_US, GAME_STATE.SETTINGS, GAME_STATE.HELP };
		string[] buttons = { "tap 424 366", "tap 632 366", "tap 842 270", "tap 842 455", "tap 100 615", "tap 296 615", "tap 495 615" };
		for (int i = 0; i < screens.Length; i++)
		{
			Run(buttons[i]);
			Assert.Equal(screens[i], GameStates.currentState);
			Run("tap 100 612");
		}
		// Neither of the last two buttons leaves the menu. Each adds one entry to
		// Engine.OpenedUrls.
		Run("tap 695 615", "tap 875 615");
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
		Assert.Equal(2, Engine.OpenedUrls.Count);
	}

	[Fact]
	public void SettingsAreSavedOnBackAppliedToSoundAndShownAfterRelaunch()
	{
		Launch();
		Run(Agree);
		Assert.True(IsMenuMusicPlaying());
		// These taps turn sound and commentary off and pick controls, camera and auto bowling. The
		// back key leaves the state at SETTINGS, unlike on Help and About Us.
		Run("tap 296 615", "tap 132 355", "tap 304 355", "tap 478 306", "tap 653 355", "tap 826 306", "back");
		Assert.Equal(GAME_STATE.SETTINGS, GameStates.currentState);
		// This settings button opens a link, so one URL is recorded.
		Run("tap 479 468");
		Assert.Single(Engine.OpenedUrls);
		// The saved values are read after the Back button. Sound 0 also stops the menu music.
		Run("tap 100 612");
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
		Assert.Equal(new int[] { 0, 0, 1, 2, 1 }, new int[] { PlayerPrefs.GetInt("soundON"), PlayerPrefs.GetInt("commentaryON"), PlayerPrefs.GetInt("controlCount"), PlayerPrefs.GetInt("cameraCount"), PlayerPrefs.GetInt("isAutoBallMode") });
		Assert.False(IsMenuMusicPlaying());
		Run("quit");

		Launch();
		Run("tap 296 615");
		// After a relaunch, each saved choice is drawn with its active texture.
		Assert.True(Shows("Bk_Tex_Settings_Sound_off_btn_active"));
		Assert.True(Shows("Bk_Tex_Settings_PlayControl_tap_btn_active"));
		Assert.True(Shows("Bk_Tex_Settings_Camera_back_btn_active"));
		Assert.True(Shows("Bk_Tex_Settings_Bowling_auto_btn_active"));
		// Turning sound on again restarts the music on leaving, and the auto bowling value stays
		// at 1.
		Run("tap 132 306", "tap 100 612");
		Assert.True(IsMenuMusicPlaying());
		Assert.Equal(1, PlayerPrefs.GetInt("isAutoBallMode"));
	}

	[Fact]
	public void HelpTabsAndAboutUsGoBackWithButtonOrBackKey()
	{
		Launch();
		Run(Agree, "tap 495 615", "tap 284 220");
		Assert.True(Shows("Bk_Tex_Help_bowling_content"));
		Run("tap 125 220");
		Assert.True(Shows("Bk_Tex_Help_batting_content"));
		// The back key goes from Help straight to the main menu.
		Run("back");
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
		Run("tap 100 615");
		Assert.Contains("ABOUT US", Labels);
		Run("back");
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
		// The Back button leaves About Us as well as the back key does.
		Run("tap 100 615", "tap 100 612");
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
	}
}
