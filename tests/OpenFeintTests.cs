/*
 * Checks OpenFeintController, ButtonControl and the small OpenFeint button scripts against
 * OpenFeintFacade. Its shown list records every screen or notification opened, and its
 * achievements and scores can be seeded and read back. Press turns a button corner into a click
 * and returns the newest shown entry, so most asserts compare that string.
 */
using UnityEngine;
using Xunit;

// Jobs 17 and 18: OpenFeint sign-in, its dashboard buttons and the score submission.
public class OpenFeintTests : SceneTest
{
	/// <summary>
	/// Clicks 10 units in from the given corner and steps one frame. Null means nothing has been
	/// shown at all; it does not mean only that this click showed nothing.
	/// </summary>
	static string Press(float x, float y)
	{
		Engine.Click(x + 10, y + 10);
		Engine.Step();
		return OpenFeintFacade.shown.Count == 0 ? null : OpenFeintFacade.shown[OpenFeintFacade.shown.Count - 1];
	}

	static void Menu()
	{
		Make<OpenFeintController>("OpenFeint");
		var board = Make<ButtonControl>("buttons");
		// btnLeaderBoard is a plain object, so its x position shows whether the button was brought
		// on screen.
		board.btnLeaderBoard = new GameObject("leaderboardButton");
	}

	[Fact]
	public void OneControllerSignsInIsKeptAcrossLevelsAndShowsTheLeaderboardButton()
	{
		// Menu runs on every load, so the second LoadLevel makes another OpenFeint object. A count
		// of 1 holding the same reference shows that the first controller survives and the new one
		// is removed.
		Engine.sceneLoader = level => Menu();
		Application.LoadLevel("mainMenu");
		Engine.Step();
		var kept = GameObject.Find("OpenFeint");
		// Sign-in takes frames: buttonsOnOff is still 0 after the first Step and 1 after the
		// second. Only on the third does the leaderboard button move to x -2.133885.
		Assert.Equal(0, PlayerPrefs.GetInt("buttonsOnOff"));
		Engine.Step();
		Assert.True(new OpenFeintFacade().isUserLoggedIn());
		Assert.Equal(1, PlayerPrefs.GetInt("buttonsOnOff"));
		Engine.Step();
		Assert.Equal(-2.133885f, GameObject.Find("leaderboardButton").transform.position.x);
		Application.LoadLevel("mainMenu");
		Engine.Step(2);
		Assert.Equal(1, Count("OpenFeint"));
		Assert.Same(kept, GameObject.Find("OpenFeint"));
	}

	[Fact]
	public void LeaderboardButtonStaysAwayWhileSignedOut()
	{
		PlayerPrefs.SetInt("buttonsOnOff", 1);
		// While no one is signed in, TurnButtonsOnOffOff clears buttonsOnOff, and the leaderboard
		// button stays at x 100.
		Make<TurnButtonsOnOffOff>("off");
		Make<ButtonControl>("buttons").btnLeaderBoard = new GameObject("leaderboardButton");
		Engine.Step(2);
		Assert.Equal(0, PlayerPrefs.GetInt("buttonsOnOff"));
		Assert.Equal(100, GameObject.Find("leaderboardButton").transform.position.x);
	}

	[Fact]
	public void ControllerButtonsOpenTheServiceScreens()
	{
		Make<OpenFeintController>("OpenFeint");
		Engine.Step();
		Assert.Equal("Initialize OpenFeint", Engine.drawn[0].text);
		Assert.Equal("dashboard", Press(1000, 11000));
		Assert.Equal("notification Notification", Press(1000, 21000));
		Assert.Equal("leaderboard 1091187", Press(41000, 1000));
		Assert.Equal("leaderboards", Press(41000, 11000));
		Assert.Equal("achievements", Press(41000, 21000));
		// OpenDash and LoadLeaderBoard act on the tap itself, with no Step.
		Engine.Tap(Make<OpenDash>("dash").gameObject);
		Assert.Equal("dashboard", OpenFeintFacade.shown[OpenFeintFacade.shown.Count - 1]);
		Engine.Tap(Make<LoadLeaderBoard>("board").gameObject);
		Assert.Equal("leaderboard 1091187", OpenFeintFacade.shown[OpenFeintFacade.shown.Count - 1]);
	}

	[Fact]
	public void ControllerButtonsUnlockAndCountAchievements()
	{
		// Both achievements are seeded locked. (41000, 41000) reports the counts, (41000, 31000)
		// unlocks 1053142, and (1000, 41000) reports on 915212, which stays locked.
		OpenFeintFacade.achievements["1053142"] = false;
		OpenFeintFacade.achievements["915212"] = false;
		Make<OpenFeintController>("OpenFeint");
		Engine.Step();
		Assert.Equal("notification You have 2 locked and 0 unlocked achivements", Press(41000, 41000));
		Press(41000, 31000);
		Assert.True(new OpenFeintFacade().IsAchievementUnlocked("1053142"));
		Assert.Equal("notification Achievement 915212 unlocked False", Press(1000, 41000));
		Assert.Equal("notification You have 1 locked and 1 unlocked achivements", Press(41000, 41000));
	}

	[Fact]
	public void SendScorePutsTheMainScoreOnTheLeaderboard()
	{
		Make<OpenFeintController>("OpenFeint");
		Engine.Step();
		PlayerPrefs.SetInt("playerMainScore", 1500);
		Make<SendScore>("send");
		Engine.Step();
		// SendScore submits playerMainScore after one frame. The facade returns the board's scores
		// as a Java list, read through size and get.
		AndroidJavaObject scores = new OpenFeintFacade().GetHighScoresFromLeaderBoardId("1091187");
		Assert.Equal(1, scores.Call<int>("size"));
		Assert.Equal(1500, scores.Call<AndroidJavaObject>("get", 0).Get<long>("score"));
	}

	[Fact]
	public void HighScoreButtonShowsTheTopScoreOfItsBoardOnlyWhenThereIsOne()
	{
		Make<OpenFeintController>("OpenFeint");
		Engine.Step();
		// While board 696166 is empty, nothing is shown. After 300 and 700 are submitted, the
		// highest, 700, is shown.
		Assert.Null(Press(1000, 31000));
		new OpenFeintFacade().SubmitScore("696166", 300);
		new OpenFeintFacade().SubmitScore("696166", 700);
		Assert.Equal("notification Highest score:700", Press(1000, 31000));
	}
}
