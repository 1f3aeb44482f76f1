/*
 * Tests the level flow by sending the timeline's event names to the timeline object with
 * SendMessage and by stepping frames for timed behaviour. They check which clip plays, what each
 * event spawns, bosses spawning once per load, the end of a level and boss deaths. A level's end
 * or a boss's death banks the score and loads the next scene, and the dialogue panel shows timed
 * lines. Expected values are read back from PlayerPrefs keys such as levelCompleted,
 * playerMainScore and thePlayerHealth, and from Application.loadedLevelName.
 */
using System;
using UnityEngine;
using Xunit;

// Jobs 12-14: the level timeline and its events, the bosses and the dialogue.
public class LevelTests : SceneTest
{
	// The level's timeline object: its clip's events call LoadEnemy, LoopBoss and theEnd.
	static GameObject Timeline()
	{
		var timeline = new GameObject("Timeline");
		timeline.AddComponent<Animation>();
		timeline.AddComponent<Renderer>();
		timeline.AddComponent<loadTimelineAnimation>();
		timeline.AddComponent<levelComplete>();
		var load = timeline.AddComponent<LoadEnemy>();
		load.e1Ship1 = Prefab("e1Ship");
		load.e1Ship4 = Prefab("e1Ship4");
		load.e2Ship1 = Prefab("e2Ship");
		load.asteroid1 = Prefab("asteroid");
		load.powerUp1 = Prefab("powerUp");
		load.boss1 = Prefab("boss1");
		load.boss4 = Prefab("boss4");
		load.levelEndPrefab = Prefab("levelEnd");
		return timeline;
	}

	[Fact]
	public void TimelinePlaysTheLevelsClipAndItsEventsSpawnTheLevel()
	{
		PlayerPrefs.SetInt("levelCompleted", 2);
		var timeline = Timeline();
		Engine.Step();
		// levelCompleted 2 selects the clip w1Timeline3 once the first step has run.
		Assert.True(timeline.animation.IsPlaying("w1Timeline3"));
		timeline.SendMessage("E1wave1");
		timeline.SendMessage("E1wave4");
		timeline.SendMessage("E2wave1");
		// SendMessage runs the event methods at once, so spawn counts are checked without
		// stepping: the three waves spawn 5, 4 and 7 ships.
		Assert.Equal(5, Count("e1Ship(Clone)"));
		Assert.Equal(4, Count("e1Ship4(Clone)"));
		Assert.Equal(7, Count("e2Ship(Clone)"));
		timeline.SendMessage("AsteroidWave1");
		timeline.SendMessage("powerUpWave1");
		Assert.Equal(2, Count("asteroid(Clone)"));
		Vector3 rock = GameObject.Find("asteroid(Clone)").transform.position;
		// Asteroids land at random within x -6 to 5 and y 50 to 79, and the power-up at y 50.
		Assert.InRange(rock.x, -6, 5);
		Assert.InRange(rock.y, 50, 79);
		Assert.Equal(50, GameObject.Find("powerUp(Clone)").transform.position.y);
		timeline.SendMessage("loadBoss1");
		timeline.SendMessage("loadBoss1");
		// A second loadBoss1 must not add another boss.
		Assert.Equal(1, Count("boss1(Clone)"));
		timeline.SendMessage("LoopBoss");
		Assert.False(timeline.renderer.enabled);
		timeline.SendMessage("loadEnd");
		Assert.Equal(1, Count("levelEnd(Clone)"));
	}

	[Fact]
	public void EachBossSpawnsOncePerLevelLoad()
	{
		// Every level load builds a fresh timeline through the scene loader. The two steps give
		// the load, which waits for the end of the frame, time to finish.
		Engine.sceneLoader = level => Timeline();
		// A boss4Loaded of 1 left from before the load must not stop the first spawn.
		PlayerPrefs.SetInt("boss4Loaded", 1);
		Application.LoadLevel("Levels");
		Engine.Step(2);
		GameObject.Find("Timeline").SendMessage("loadBoss4");
		GameObject.Find("Timeline").SendMessage("loadBoss4");
		Assert.Equal(1, Count("boss4(Clone)"));
		Assert.Equal(70, GameObject.Find("boss4(Clone)").transform.position.y);
		Application.LoadLevel("Levels");
		Engine.Step(2);
		GameObject.Find("Timeline").SendMessage("loadBoss4");
		// After a second load, one boss4 clone again answers the event.
		Assert.Equal(1, Count("boss4(Clone)"));
	}

	[Fact]
	public void TheEndBanksTheLevelScoreAndReturnsToTheMap()
	{
		PlayerPrefs.SetInt("levelCompleted", 2);
		PlayerPrefs.SetInt("playerMainScore", 100);
		PlayerPrefs.SetInt("thePlayerHealth", 40);
		var score = Score();
		score.theLevelScore = 150;
		var timeline = Timeline();
		Engine.Step();
		timeline.SendMessage("theEnd");
		Assert.Equal(0, score.theLevelScore);
		Engine.Step();
		// theEnd zeroes the level score at once. One step later the bank shows 100 + 150 = 250,
		// levelCompleted has moved from 2 to 3, health is back to 100 and LevelChoice is loaded.
		Assert.Equal(250, PlayerPrefs.GetInt("playerMainScore"));
		Assert.Equal(3, PlayerPrefs.GetInt("levelCompleted"));
		Assert.Equal(100, PlayerPrefs.GetInt("thePlayerHealth"));
		Assert.Equal("LevelChoice", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(typeof(E1Boss), 4f, 11, "LevelChoice")]
	[InlineData(typeof(E2Boss), 2f, 21, "LevelChoice")]
	[InlineData(typeof(E3Boss), 3f, 28, "LevelChoice")]
	[InlineData(typeof(BigBoss), 2f, 50, "EndStory")]
	public void BossFiresFromMainLosesLifeByTagAndBanksTheScoreOnDeath(Type kind, float firstShot, int completed, string next)
	{
		PlayerPrefs.SetInt("playerMainScore", 1000);
		PlayerPrefs.SetInt("thePlayerHealth", 30);
		var score = Score();
		score.theLevelScore = 500;
		var shot = new GameObject("bossShot");
		Rigidbody bullet = shot.AddComponent<Rigidbody>();
		Engine.Prefab(shot);
		var boss = At("boss", "enemy4", 0, 0).AddComponent(kind);
		foreach (string gun in new[] { "enemyBullet", "enemyBullet2", "enemyBullet3", "enemyBullet4" })
			if (kind.GetField(gun) != null) Set(boss, gun, bullet);
		Set(boss, "enemyLife3", 6);
		Set(boss, "bigExplosion", Prefab("bigBoom"));
		// No shot may leave before firstShot seconds, and exactly one must come within the next
		// 0.1 s.
		Seconds(firstShot);
		Assert.Equal(0, Count("bossShot(Clone)"));
		Seconds(0.1f);
		Assert.Equal(1, Count("bossShot(Clone)"));
		// A life of 6, less 1, 2 and 3 for bullets, bullets2 and bullets3, gives 5, 3 and 0. Death
		// banks 1000 + 500 = 1500, sets levelCompleted by boss and restores health to 100.
		int[] life = { 5, 3, 0 };
		string[] tags = { "bullets", "bullets2", "bullets3" };
		for (int i = 0; i < 3; i++)
		{
			At("hit", tags[i], 0, 0);
			Engine.Step();
			Assert.Equal(life[i], Get(boss, "enemyLife3"));
		}
		Assert.Equal(1500, PlayerPrefs.GetInt("playerMainScore"));
		Assert.Equal(completed, PlayerPrefs.GetInt("levelCompleted"));
		Assert.Equal(100, PlayerPrefs.GetInt("thePlayerHealth"));
		Assert.Equal(next, Application.loadedLevelName);
	}

	static Communication Dialogue(int levelCompleted)
	{
		PlayerPrefs.SetInt("levelCompleted", levelCompleted);
		var panel = Make<Communication>("panel");
		With<Renderer>(panel);
		panel.texturePosition1 = 0.1f;
		panel.texturePosition6 = 0.6f;
		// The two texture positions are the offsets the first and second lines use. x 18 is where
		// the panel starts and where it returns to.
		panel.transform.localPosition = new Vector3(18, 1, 13);
		With<TextMesh>(Make<CommunicationControl>("text"));
		return panel;
	}

	static string Said() => Text(GameObject.Find("text").transform);

	[Fact]
	public void FirstLevelsDialogueShowsItsLinesAndMovesThePanel()
	{
		var panel = Dialogue(0);
		Seconds(0.98f);
		Assert.Equal("", Said());
		// Nothing is said until about 1 s. By 1.04 s the first line shows with the panel still at
		// x 18.
		Seconds(0.06f);
		Assert.Equal("Fresh meat.\nHa Ha Haaaaa!\nThis is going to hurt PANIC!", Said());
		Assert.Equal(18, panel.transform.localPosition.x);
		Seconds(0.1f);
		// Another 0.1 s has moved the panel to x 0.24 with texture offset 0.1.
		Assert.Equal(0.24f, panel.transform.localPosition.x);
		Assert.Equal(0.1f, panel.renderer.material.mainTextureOffset.x);
		// Four seconds later the panel is back at 18, and 0.6 s after that the second line comes
		// with offset 0.6.
		Seconds(4);
		Assert.Equal(18, panel.transform.localPosition.x);
		Seconds(0.6f);
		Assert.Equal("Whatever.\nGo suck on a tailpipe!", Said());
		Assert.Equal(0.24f, panel.transform.localPosition.x);
		Assert.Equal(0.6f, panel.renderer.material.mainTextureOffset.x);
	}

	[Fact]
	public void LevelCompletedPicksTheExchange()
	{
		// levelCompleted 7 picks a different exchange, whose first line shows by 1.1 s.
		Dialogue(7);
		Seconds(1.1f);
		Assert.Equal("Brains are not everything. \n In fact in your case \n they're nothing", Said());
	}

	[Fact]
	public void NoDialogueOutsideTheScriptedLevels()
	{
		// Level 37 has no exchange: after six seconds there is no text and the panel has never
		// moved.
		var panel = Dialogue(37);
		Seconds(6);
		Assert.Equal("", Said());
		Assert.Equal(18, panel.transform.localPosition.x);
	}
}
