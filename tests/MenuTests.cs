/*
 * Drives the menu scripts through Engine: each test builds objects with Make, runs frames with
 * Engine.Step, gives input with Engine.Click at screen coordinates for GUI buttons or Engine.Tap
 * on a GameObject, then checks PlayerPrefs keys, playing clips, spawned clones and
 * Application.loadedLevelName. When a test loads a level and keeps clicking, Engine.sceneLoader
 * builds that level's scripts again, so the next click still lands on a button. Panels, LevelMap
 * and Grid build setups that several tests share, and each runs or needs a Step before the first
 * input.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Jobs 1-6: the main menu, its panels, the level map, its dots, the level grid and the screen buttons.
public class MenuTests : SceneTest
{
	[Fact]
	public void MainMenuButtonsLoadTheirLevelsAndQuit()
	{
		// sceneLoader runs on every level load. Making mainMenuScript again here keeps a menu in
		// the scene after the first click loads LevelChoice, so the next two clicks still hit its
		// buttons.
		Engine.sceneLoader = level => Make<mainMenuScript>("menu");
		Make<mainMenuScript>("menu");
		Make<ScreenCanDarken>("darken");
		Engine.Step();
		// One frame is enough for the screen to be kept from sleeping.
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// The three buttons are stacked 60 pixels apart at x 240: y 525 loads LevelChoice, 585
		// loads Instructions and 645 quits.
		Engine.Click(240, 525);
		Engine.Step();
		Assert.Equal("LevelChoice", Application.loadedLevelName);
		Engine.Click(240, 585);
		Engine.Step();
		Assert.Equal("Instructions", Application.loadedLevelName);
		Assert.False(Engine.quit);
		Engine.Click(240, 645);
		Engine.Step();
		Assert.True(Engine.quit);
	}

	/// <summary>
	/// Menu1 gets no Animation, while Menu2 to Menu5 each get one so that Playing can query their
	/// clips. The Step runs start-up code before the first tap.
	/// </summary>
	static void Panels()
	{
		Make<Menu1>("Menu1");
		foreach (var menu in new[] { typeof(Menu2), typeof(Menu3), typeof(Menu4), typeof(Menu5) })
			new GameObject(menu.Name).AddComponent(menu).gameObject.AddComponent<Animation>();
		Engine.Step();
	}

	[Fact]
	public void MenuTapsMoveThePanelsAndTheState()
	{
		Panels();
		// From the start state, tapping Menu3 moves Menu2 up and Menu4 down and stores 3. Each tap
		// stores the tapped panel's number in menuState.
		Engine.Tap(GameObject.Find("Menu3"));
		Assert.True(Playing("Menu2", "Menu2AnimateUp"));
		Assert.True(Playing("Menu4", "Menu4AnimateDown"));
		Assert.Equal(3, PlayerPrefs.GetInt("menuState"));
		Engine.Tap(GameObject.Find("Menu5"));
		Assert.True(Playing("Menu4", "Menu4AnimateUp"));
		Assert.Equal(5, PlayerPrefs.GetInt("menuState"));
		Engine.Tap(GameObject.Find("Menu2"));
		Assert.True(Playing("Menu3", "Menu3AnimateDown"));
		// Going back to Menu1 pulls Menu2 down, lifts Menu3 back up and stores state 1.
		Engine.Tap(GameObject.Find("Menu1"));
		Assert.True(Playing("Menu2", "Menu2AnimateDown"));
		Assert.True(Playing("Menu3", "Menu3AnimateUp"));
		Assert.Equal(1, PlayerPrefs.GetInt("menuState"));
	}

	[Fact]
	public void TapOnTheCurrentStatesButtonChangesNothing()
	{
		Panels();
		Engine.Tap(GameObject.Find("Menu4"));
		// The second tap is on the state already held. It starts no new clips, so the clips from
		// the first tap are still playing and menuState stays 4.
		Engine.Tap(GameObject.Find("Menu4"));
		Assert.True(Playing("Menu5", "Menu5AnimateDown"));
		Assert.True(Playing("Menu2", "Menu2AnimateUp"));
		Assert.Equal(4, PlayerPrefs.GetInt("menuState"));
	}

	/// <summary>
	/// Background and FrontLayer need only Animation components for the arrows to play clips on.
	/// The Step runs the arrows' start-up code, which reads levelCompleted, so a test must set that
	/// key before calling this.
	/// </summary>
	static void LevelMap()
	{
		Make<Animation>("Background");
		Make<Animation>("FrontLayer");
		Make<LevelChoiceArrows>("ArrowRight");
		Make<LevelChoiceArrows2>("ArrowLeft");
		Engine.Step();
	}

	[Fact]
	public void LevelMapScrollsRightAndBack()
	{
		LevelMap();
		Assert.Equal(1, PlayerPrefs.GetInt("mainAnimationState"));
		// ArrowLeft in state 1 starts no clip.
		Engine.Tap(GameObject.Find("ArrowLeft"));
		Assert.False(Playing("Background", "BackgorundAnimateLeft"));
		Engine.Tap(GameObject.Find("ArrowRight"));
		Assert.True(Playing("Background", "BackgorundAnimateRight"));
		Assert.True(Playing("FrontLayer", "FrontLayerAnimateRight"));
		Assert.Equal(2, PlayerPrefs.GetInt("mainAnimationState"));
		Engine.Tap(GameObject.Find("ArrowLeft"));
		Assert.True(Playing("Background", "BackgorundAnimateLeft"));
		Assert.True(Playing("FrontLayer", "FrontLayerAnimateLeft"));
		Assert.Equal(1, PlayerPrefs.GetInt("mainAnimationState"));
		// LevelChoiceState switches to state 2 after one Step. LevelChoiceState2 switches back
		// when it is sent changeState2, with no Step.
		Make<LevelChoiceState>("stateRight");
		Engine.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("mainAnimationState"));
		Make<LevelChoiceState2>("stateLeft").gameObject.SendMessage("changeState2");
		Assert.Equal(1, PlayerPrefs.GetInt("mainAnimationState"));
	}

	[Fact]
	public void LevelMapOpensScrolledRightFromLevel24()
	{
		// With 24 completed levels, the map opens already scrolled right in state 2.
		PlayerPrefs.SetInt("levelCompleted", 24);
		LevelMap();
		Assert.True(Playing("Background", "BackgorundAnimateRight"));
		Assert.True(Playing("FrontLayer", "FrontLayerAnimateRight"));
		Assert.Equal(2, PlayerPrefs.GetInt("mainAnimationState"));
	}

	[Fact]
	public void DotShowsItsStateAndOnlyTheCurrentOneLoadsTheLevel()
	{
		var dot = Make<DotButtons>("dot");
		With<Renderer>(dot);
		// Dot 3 with level 2 completed is ahead of progress. Its texture offset is 0.01 and a tap
		// spawns no load screen.
		dot.levelNumber = 3;
		dot.loadScreen = Prefab("Load");
		PlayerPrefs.SetInt("levelCompleted", 2);
		Engine.Step();
		Assert.Equal(0.01f, dot.renderer.material.mainTextureOffset.x);
		Engine.Tap(dot.gameObject);
		Assert.Equal(0, Count("Load(Clone)"));
		// With level 4 completed, dot 3 is behind progress: offset 0.68.
		PlayerPrefs.SetInt("levelCompleted", 4);
		Engine.Step();
		Assert.Equal(0.68f, dot.renderer.material.mainTextureOffset.x);
		// When levelCompleted equals the dot's number, the dot is the current one: offset 0.32 and
		// scale x 0.12. Only now does a tap spawn Load at y -2.3, and the next Step loads Levels.
		PlayerPrefs.SetInt("levelCompleted", 3);
		Engine.Step();
		Assert.Equal(0.32f, dot.renderer.material.mainTextureOffset.x);
		Assert.Equal(0.12f, dot.transform.localScale.x);
		Engine.Tap(dot.gameObject);
		Assert.Equal(-2.3f, GameObject.Find("Load(Clone)").transform.position.y);
		Engine.Step();
		Assert.Equal("Levels", Application.loadedLevelName);
	}

	[Fact]
	public void EndDotOfACompletedWorldGoesToTheMainMenu()
	{
		var dot = Make<DotButtonsEnd>("end");
		With<Renderer>(dot);
		dot.levelNumber = 10;
		dot.loadScreen = Prefab("Load");
		// For the end dot 10, levelCompleted 10 gives offset 0.33333. At 11 the offset is 0.66666,
		// and a tap loads mainMenu without spawning the load prefab.
		PlayerPrefs.SetInt("levelCompleted", 10);
		Engine.Step();
		Assert.Equal(0.33333f, dot.renderer.material.mainTextureOffset.x);
		PlayerPrefs.SetInt("levelCompleted", 11);
		Engine.Step();
		Assert.Equal(0.66666f, dot.renderer.material.mainTextureOffset.x);
		Engine.Tap(dot.gameObject);
		Engine.Step();
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Assert.Equal(0, Count("Load(Clone)"));
	}

	static planetLevel1Script Grid()
	{
		var grid = Make<planetLevel1Script>("grid");
		// The test compares the grid's chosen styles to these three by reference, so each must be
		// a distinct object.
		grid.buttonStyle = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle() };
		return grid;
	}

	[Fact]
	public void LevelGridStylesByStateAndOpensOpenLevels()
	{
		// The grid is made again on load, so a second click after World1Levels has loaded still
		// finds buttons.
		Engine.sceneLoader = level => Grid();
		var grid = Grid();
		// These keys leave button1 with buttonStyle[1], button2 with [2] and button3 with [0].
		PlayerPrefs.SetInt("buttonCount1", 0);
		PlayerPrefs.SetInt("buttonCount2", 2);
		Engine.Step();
		Assert.Same(grid.buttonStyle[1], grid.button1);
		Assert.Same(grid.buttonStyle[2], grid.button2);
		Assert.Same(grid.buttonStyle[0], grid.button3);
		// The button at x 200 opens level 2 and the one at x 100 opens level 1. Each writes its
		// number to level1Count.
		Engine.Click(200, 150);
		Engine.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("level1Count"));
		Assert.Equal("World1Levels", Application.loadedLevelName);
		Engine.Click(100, 150);
		Engine.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("level1Count"));
	}

	[Fact]
	public void LockedGridButtonOnlyLogs()
	{
		Grid();
		Engine.Step();
		// Console.Out is swapped for a StringWriter around the click so the log can be read. It is
		// put back right after the Step.
		var log = new StringWriter();
		var console = System.Console.Out;
		System.Console.SetOut(log);
		Engine.Click(200, 150);
		Engine.Step();
		System.Console.SetOut(console);
		// With no buttonCount key set, the button at x 200 is locked. It only writes a line
		// containing Locked, loads nothing and leaves level1Count at 0.
		Assert.Contains("Locked", log.ToString());
		Assert.Equal("", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("level1Count"));
	}

	[Fact]
	public void PlanetChoiceAndLottoButtonsLoadTheirPages()
	{
		Make<PlanetChoiceGUI>("planets");
		// The planet button at (100, 600) loads PlanetLevel1. Each LottoPage1 button is tried on a
		// fresh object: (400, 50) loads Main and (100, 750) loads LottoPage2.
		Engine.Click(100, 600);
		Engine.Step();
		Assert.Equal("PlanetLevel1", Application.loadedLevelName);
		Make<LottoPage1>("lotto");
		Engine.Click(400, 50);
		Engine.Step();
		Assert.Equal("Main", Application.loadedLevelName);
		Make<LottoPage1>("lotto");
		Engine.Click(100, 750);
		Engine.Step();
		Assert.Equal("LottoPage2", Application.loadedLevelName);
	}

	[Fact]
	public void ScreenButtonsSpawnAndLoadWhatTheyName()
	{
		// winScript and loseScript below both end up loading intro.
		Engine.levels.Add("intro");
		var buttons = Make<Buttons>("buttons");
		buttons.loadScreen = Prefab("Load");
		buttons.LevelToGoTo = "Store";
		// yposition sets the y of the spawned Load clone, and the level loads one Step after the
		// tap.
		buttons.yposition = 2;
		Engine.Tap(buttons.gameObject);
		Assert.Equal(2, GameObject.Find("Load(Clone)").transform.position.y);
		Engine.Step();
		Assert.Equal("Store", Application.loadedLevelName);

		var standard = Make<StandardButtons>("standard");
		// StandardButtons spawns its loadScreen at once and loads scene on the next Step.
		standard.loadScreen = Prefab("Wait");
		standard.scene = "Credits";
		Engine.Tap(standard.gameObject);
		Assert.Equal(1, Count("Wait(Clone)"));
		Engine.Step();
		Assert.Equal("Credits", Application.loadedLevelName);

		Make<winScript>("win");
		// winScript's click at (20, 20) loads intro. IntroLoadMain loads mainMenu when sent
		// LoadMain. loseScript draws its caption first and also loads intro.
		Engine.Click(20, 20);
		Engine.Step();
		Assert.Equal("intro", Application.loadedLevelName);
		Make<IntroLoadMain>("intro").gameObject.SendMessage("LoadMain");
		Engine.Step();
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Make<loseScript>("lose");
		Engine.Click(20, 20);
		Engine.Step();
		Assert.Equal("You Lost. Press to Play Again.", Engine.drawn[0].text);
		Assert.Equal("intro", Application.loadedLevelName);

		Engine.Tap(Make<Quit>("quit").gameObject);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void HomeButtonResetsHealthAndLevelScore()
	{
		// Values other than the defaults make the reset visible: after the tap and Step, health is
		// back to 100 and playerLevelScore is 0.
		PlayerPrefs.SetInt("thePlayerHealth", 35);
		PlayerPrefs.SetInt("playerLevelScore", 400);
		var home = Make<HomeButton>("home");
		home.LevelToGoTo = "mainMenu";
		Engine.Tap(home.gameObject);
		Engine.Step();
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Assert.Equal(100, PlayerPrefs.GetInt("thePlayerHealth"));
		Assert.Equal(0, PlayerPrefs.GetInt("playerLevelScore"));
	}

	[Fact]
	public void LevelEndHomeOpensLevelTwo()
	{
		Make<levelEnd>("end");
		Engine.Step();
		// The button at (200, 300) sets buttonCount2 to 1 and loads mainMenu.
		Assert.Equal("Hello World\nI've got 2 lines...", Engine.drawn.Find(d => d.kind == "TextArea").text);
		Engine.Click(200, 300);
		Engine.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("buttonCount2"));
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LoadPageSpawnsThePageAndRemovesItsParent()
	{
		var parent = new GameObject("page1");
		var next = Make<LoadPage>("next");
		// next is parented under page1. After the tap and Step, the page2 clone sits at y 0.16,
		// and page1 is gone together with its child next.
		next.transform.parent = parent.transform;
		next.page = Prefab("page2");
		Engine.Tap(next.gameObject);
		Engine.Step();
		Assert.Equal(0.16f, GameObject.Find("page2(Clone)").transform.position.y);
		Assert.Null(GameObject.Find("page1"));
		Assert.Null(GameObject.Find("next"));
	}
}
