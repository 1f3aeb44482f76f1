/*
 * Checks the settings panel and the progress reset, MainScore, spinning, fading and timed
 * destruction, and the menu ship animation. Each test builds a script's objects, taps or steps,
 * then reads PlayerPrefs, TextMesh text, transforms or drawn GUI colours. OpenSettings registers a
 * Settings prefab, makes the reset, yes, sure and close controls, and taps the settings button, so
 * the panel clone exists before a test starts. A reset needs two taps in order: reset arms it and
 * yes confirms it, while close disarms it.
 */
using UnityEngine;
using Xunit;

// Jobs 15, 16 and 19: settings and reset, the main score and the effects.
public class ScreenTests : SceneTest
{
	static GameObject OpenSettings()
	{
		var panel = new GameObject("Settings");
		panel.AddComponent<SettingsKill>();
		var open = Make<LoadSettings>("settingsButton");
		open.settingsPrefab = Engine.Prefab(panel).transform;
		Make<ResetQuestion>("reset");
		var yes = Make<Yes>("yes");
		With<TextMesh>(yes);
		// yes and sure keep their texts in theText and show them only while a reset is armed.
		// Otherwise their TextMesh text is empty.
		yes.theText = "Yes";
		var sure = Make<sure>("sure");
		With<TextMesh>(sure);
		sure.theText = "Are you sure?";
		Make<SettingsClose>("close");
		Engine.Tap(open.gameObject);
		Engine.Step();
		return GameObject.Find("Settings(Clone)");
	}

	[Fact]
	public void ResetIsArmedThenConfirmedAndClosesThePanel()
	{
		PlayerPrefs.SetInt("levelCompleted", 12);
		PlayerPrefs.SetInt("playerMainScore", 900);
		Assert.NotNull(OpenSettings());
		Assert.Equal(1, PlayerPrefs.GetInt("theSettings"));
		Assert.Equal("", Text(GameObject.Find("sure").transform));
		// yes before reset changes nothing: progress and the panel both stay.
		Engine.Tap(GameObject.Find("yes"));
		Engine.Step();
		Assert.Equal(12, PlayerPrefs.GetInt("levelCompleted"));
		Assert.NotNull(GameObject.Find("Settings(Clone)"));
		Engine.Tap(GameObject.Find("reset"));
		Engine.Step();
		Assert.Equal("Are you sure?", Text(GameObject.Find("sure").transform));
		Assert.Equal("Yes", Text(GameObject.Find("yes").transform));
		Engine.Tap(GameObject.Find("yes"));
		Engine.Step();
		Assert.Equal(0, PlayerPrefs.GetInt("levelCompleted"));
		Assert.Equal(0, PlayerPrefs.GetInt("playerMainScore"));
		Assert.Null(GameObject.Find("Settings(Clone)"));
		Assert.Equal("", Text(GameObject.Find("yes").transform));
	}

	[Fact]
	public void CloseDisarmsAndClosesThePanelKeepingProgress()
	{
		PlayerPrefs.SetInt("levelCompleted", 12);
		OpenSettings();
		Engine.Tap(GameObject.Find("reset"));
		Engine.Tap(GameObject.Find("close"));
		Engine.Step();
		Assert.Null(GameObject.Find("Settings(Clone)"));
		// Closing after reset puts resetGameQuestion back to 0 and keeps levelCompleted.
		Assert.Equal(0, PlayerPrefs.GetInt("resetGameQuestion"));
		Assert.Equal(12, PlayerPrefs.GetInt("levelCompleted"));
	}

	[Fact]
	public void ProgressButtonsClearOrSetTheLevel()
	{
		PlayerPrefs.SetInt("playerMainScore", 900);
		// SetLevelNumber sets levelCompleted to 29 on tap. DestroyObject removes its own object
		// while there is progress and keeps it after ClearProgress has zeroed the score and level.
		Engine.Tap(Make<SetLevelNumber>("cheat").gameObject);
		Assert.Equal(29, PlayerPrefs.GetInt("levelCompleted"));
		Make<DestroyObject>("newGameOnly");
		Engine.Step();
		Assert.Null(GameObject.Find("newGameOnly"));
		Engine.Tap(Make<ClearProgress>("clear").gameObject);
		Assert.Equal(0, PlayerPrefs.GetInt("playerMainScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("levelCompleted"));
		Make<DestroyObject>("newGameOnly");
		Engine.Step();
		Assert.NotNull(GameObject.Find("newGameOnly"));
	}

	[Fact]
	public void MainScoreShowsTheTotalAndHidesItsTextAtZero()
	{
		var caption = new GameObject("scoreText");
		var main = Make<MainScore>("mainScore");
		With<TextMesh>(main);
		main.theText = caption;
		PlayerPrefs.SetInt("playerMainScore", 250);
		Engine.Step();
		Assert.Equal("250", Text(main));
		Assert.NotNull(GameObject.Find("scoreText"));
		// A score of 0 still writes "0" but removes the caption object.
		PlayerPrefs.SetInt("playerMainScore", 0);
		Engine.Step();
		Assert.Equal("0", Text(main));
		Assert.Null(GameObject.Find("scoreText"));
	}

	[Fact]
	public void SpinnersTurnEveryFrame()
	{
		var spin = Make<rotate>("spin");
		// At 5 and 10 degrees per frame, three frames give 15 and 30. The ranges absorb float
		// error.
		spin.yRot = 5;
		var tumble = Make<randomRotation>("tumble");
		tumble.rotz = 10;
		Engine.Step(3);
		Assert.InRange(spin.transform.eulerAngles.y, 14.9f, 15.1f);
		Assert.InRange(tumble.transform.eulerAngles.z, 29.9f, 30.1f);
	}

	[Fact]
	public void RotatingLinesAreSpawnedAndTimedOutLeavingDetachedChildren()
	{
		var lines = new GameObject("lines");
		var timer = lines.AddComponent<TimedObjectDestructor>();
		// With timeOut 0.5, the clone is still there after 0.4 s and gone after 0.6 s. Because of
		// detachChildren, the child line survives.
		timer.timeOut = 0.5f;
		timer.detachChildren = true;
		new GameObject("line").transform.parent = lines.transform;
		Engine.Prefab(lines);
		Make<LoadRotatingAnimation>("loader").rotatingLines = lines.transform;
		Engine.Step();
		// LoadRotatingAnimation spawns the clone at y 3.0811 on its first frame.
		Assert.Equal(3.0811f, GameObject.Find("lines(Clone)").transform.position.y);
		Seconds(0.4f);
		Assert.NotNull(GameObject.Find("lines(Clone)"));
		Seconds(0.2f);
		Assert.Null(GameObject.Find("lines(Clone)"));
		Assert.NotNull(GameObject.Find("line"));
	}

	[Fact]
	public void FadesRunFromTheLevelLoadAndFromTheirTime()
	{
		Engine.sceneLoader = level => Make<FadeTexture>("fadeIn");
		// One second passes before the load, so the fade-in must time itself from the level load.
		// 0.52 s later its alpha is near 0.5, and after 2.5 s more it has removed itself.
		Seconds(1);
		Application.LoadLevel("Levels");
		Seconds(0.52f);
		Assert.InRange(Engine.drawn[0].color.a, 0.45f, 0.55f);
		Seconds(2.5f);
		Assert.Null(GameObject.Find("fadeIn"));

		var fadeOut = Make<FadeOutTexture>("fadeOut");
		// fadeOutTime is an absolute time one second ahead. Alpha is still 0 at 0.5 s and near 0.5
		// at 1.5 s.
		fadeOut.fadeOutTime = Time.time + 1;
		Seconds(0.5f);
		Assert.Equal(0, Engine.drawn[0].color.a);
		Seconds(1);
		Assert.InRange(Engine.drawn[0].color.a, 0.45f, 0.55f);
	}

	[Fact]
	public void MenuShipPlaysItsAnimationOnTheEvent()
	{
		var ship = Make<MainMenuShipAnimation>("menuShip");
		With<Animation>(ship);
		// Sent by name with no Step, and the clip is already playing.
		ship.gameObject.SendMessage("ShipAnimation");
		Assert.True(ship.animation.IsPlaying("MainShipAnimation"));
	}
}
