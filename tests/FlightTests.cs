/*
 * Runs the game's flight scripts frame by frame through Engine and checks them against worked
 * numbers: keeping the ship on screen, moving and turning it, its animation clips, cameras, the
 * walker, guns and power-ups, health, enemy damage and scoring. Each test builds its objects and
 * sets input or PlayerPrefs. It then advances with Engine.Step or Seconds and asserts on
 * positions, angles, counts of objects named with "(Clone)", PlayerPrefs values and drawn GUI
 * text. A frame's deltaTime is fixed at 0.02 s, and several of the expected distances below are
 * multiples of it.
 */
using UnityEngine;
using Xunit;

// Jobs 7-11 and 20: flying, guns, damage, enemies, scoring and the older ship.
public class FlightTests : SceneTest
{
	/// <summary>
	/// Compares within ±0.05, for values built from rotations or summed frame steps that need not
	/// land on the exact number.
	/// </summary>
	static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.05f, expected + 0.05f);

	[Fact]
	public void ShipIsHeldInsideTheScreen()
	{
		var ship = Ship();
		Engine.Step();
		// The ship has run one frame before it is pushed out of bounds.
		ship.transform.position = new Vector3(10, 3, 0);
		Engine.Step();
		// The expected results put the allowed box at x from -6 to 6 and y from -5 to -0.1: (10,
		// 3) is pulled back to (6, -0.1) and (-10, -9) to (-6, -5).
		Assert.Equal(new Vector3(6, -0.1f, 0), ship.transform.position);
		ship.transform.position = new Vector3(-10, -9, 0);
		Engine.Step();
		Assert.Equal(new Vector3(-6, -5, 0), ship.transform.position);
	}

	[Fact]
	public void ShipMovesByKeysOrByTilt()
	{
		var move = Make<PlayerMovement>("ship");
		With<Rigidbody>(move);
		move.playerSpeed = 0.5f;
		move.simulateAccelerometer = true;
		Input.SetAxis("Horizontal", 1);
		Input.SetAxis("Vertical", -1);
		// The result asks for 0.5 a step per unit of axis: two steps at Horizontal 1 and Vertical
		// -1 give (1, -1, 0).
		Engine.Step(2);
		Assert.Equal(new Vector3(1, -1, 0), move.transform.position);
		move.simulateAccelerometer = false;
		// Resetting to the origin makes the next assertions measure one step of tilt alone. With
		// simulateAccelerometer off, acceleration drives the ship instead of the axes.
		move.transform.position = Vector3.zero;
		Input.acceleration = new Vector3(3, -4, 0);
		Engine.Step();
		Near(0.4f, move.transform.position.x);
		Near(0.3f, move.transform.position.y);
	}

	[Fact]
	public void ShipYawIsHeldBetween150And210()
	{
		var turn = Make<PlayerRotate>("ship");
		With<Rigidbody>(turn);
		turn.simulateAccelerometer = true;
		turn.playerRotate = 10;
		turn.transform.eulerAngles = new Vector3(0, 180, 0);
		Input.SetAxis("Horizontal", 1);
		// With playerRotate 10 the yaw climbs 10 a step, so two steps take 180 to 200. Three more
		// would reach 230, but the yaw stops at 210.
		Engine.Step(2);
		Near(200, turn.transform.eulerAngles.y);
		Engine.Step(3);
		Near(210, turn.transform.eulerAngles.y);
		Input.SetAxis("Horizontal", -1);
		// Ten steps at -10 a step would take 210 to 110, but the lower bound holds the yaw at 150.
		Engine.Step(10);
		Near(150, turn.transform.eulerAngles.y);
	}

	[Fact]
	public void ShipAnimationsFollowTheInput()
	{
		var keys = Make<controller>("ship");
		With<Animation>(keys);
		// Each key press is read by the step that follows it, so the later "right" press is what
		// switches the clip.
		Input.PressKey("left");
		Engine.Step();
		Assert.True(keys.animation.IsPlaying("shipAnimationLeft"));
		Input.PressKey("right");
		Engine.Step();
		Assert.True(keys.animation.IsPlaying("shipAnimationRight"));

		var clips = Make<animationControl>("pilot");
		With<Animation>(clips);
		Engine.Step();
		Assert.Equal(WrapMode.Loop, clips.animation.wrapMode);
		Assert.True(clips.animation.IsPlaying("idle"));
		// The Horizontal axis alone leaves idle playing. Only once the "right" button is held does
		// the axis pick a turn clip, and -1 then plays "left" at speed -1.
		Input.SetAxis("Horizontal", 1);
		Engine.Step();
		Assert.True(clips.animation.IsPlaying("idle"));
		Input.SetButton("right", true);
		Engine.Step();
		Assert.True(clips.animation.IsPlaying("right"));
		Input.SetAxis("Horizontal", -1);
		Engine.Step();
		Assert.True(clips.animation.IsPlaying("left"));
		Assert.Equal(-1, clips.animation["left"].speed);
	}

	[Fact]
	public void CamerasFollowAndFaceTheirTarget()
	{
		var target = Make<Rigidbody>("target");
		var follow = Make<SmoothFollow2>("camera");
		follow.target = target.transform;
		var look = Make<SmoothLookAt>("lookout");
		With<Rigidbody>(look);
		look.target = target.transform;
		// The target sits at the origin, so a lookout 10 units along -x faces it with a yaw of 90.
		look.transform.position = new Vector3(-10, 0, 0);
		Seconds(4);
		// After four seconds the follower has settled 5 above the target and 10 behind it on z.
		Near(5, follow.transform.position.y);
		Near(-10, follow.transform.position.z);
		Near(90, look.transform.eulerAngles.y);
		Assert.True(look.rigidbody.freezeRotation);
		target.velocity = new Vector3(10, 0, 0);
		Seconds(4);
		Assert.InRange(follow.transform.position.x, -10, -9.5f);
		Near(84.3f, follow.transform.eulerAngles.y);
	}

	[Fact]
	public void WalkerFallsToTheGroundWalksAndJumps()
	{
		var walker = Make<FPSWalker>("walker");
		walker.transform.position = new Vector3(0, 2, 0);
		Seconds(1);
		// Checked exactly: the fall must end at y 0 within a second, not hover just above the
		// ground.
		Assert.Equal(0, walker.transform.position.y);
		Input.SetAxis("Vertical", 1);
		Seconds(0.5f);
		// Half a second at full Vertical should cover about 3 units along z, a speed near 6 a
		// second.
		Near(3, walker.transform.position.z);
		Input.SetButton("Jump", true);
		Seconds(0.2f);
		// Holding Jump for 0.2 s must lift the walker more than 1 unit off the ground.
		Assert.True(walker.transform.position.y > 1);
	}

	[Fact]
	public void ShipFiresFromMainAndGunButtonsSwitchGuns()
	{
		var ship = Ship();
		Engine.Step();
		// Tapping the first gun button starts gun 1. It puts out one shot0 in the first 0.7 s and
		// a second one by 1.4 s.
		Engine.Tap(GameObject.Find("GunButton1"));
		Seconds(0.7f);
		Assert.Equal(1, Count("shot0(Clone)"));
		Seconds(0.7f);
		Assert.Equal(2, Count("shot0(Clone)"));
		// After a switch only the new gun's loop fires: one shot a bulletTime, none of the old gun.
		Engine.Tap(GameObject.Find("GunButton2"));
		// With bulletTime 0.6, the first 0.6 s gives one shot6 and the next 1.2 s gives two more,
		// making 3. shot0 holding at 2 shows that gun 1's loop has ended.
		Assert.Equal(0.6f, ship.bulletTime);
		Engine.Step();
		Seconds(0.6f);
		Assert.Equal(1, Count("shot6(Clone)"));
		Seconds(1.2f);
		Assert.Equal(3, Count("shot6(Clone)"));
		Assert.Equal(2, Count("shot0(Clone)"));
		Engine.Tap(GameObject.Find("GunButton3"));
		// Gun 3 fires once a second: one shot12 after 1 s, while shot6 stays frozen at 3.
		Assert.Equal(1f, ship.bulletTime);
		Engine.Step();
		Seconds(1f);
		Assert.Equal(1, Count("shot12(Clone)"));
		Assert.Equal(3, Count("shot6(Clone)"));
		// Back on gun 1, 0.7 s adds one shot0 for 3 in all, and shot12 stays at 1.
		Engine.Tap(GameObject.Find("GunButton1"));
		Engine.Step();
		Seconds(0.7f);
		Assert.Equal(3, Count("shot0(Clone)"));
		Assert.Equal(1, Count("shot12(Clone)"));
		// A switch in the middle of a gun's first burst stops that burst too.
		Engine.Tap(GameObject.Find("GunButton2"));
		Engine.Step();
		Seconds(1);
		// Gun 1 had only just started again, so any shot0 in this second would have to come from
		// the burst that the switch should have cut off.
		Assert.Equal(3, Count("shot0(Clone)"));
	}

	static GameObject PowerUp(string tag)
	{
		var g = At("powerUp", tag, 0, 0);
		// The tag picks which gun is raised, as the test below shows: powerUp1 raises gun 1 and
		// powerUp3 raises gun 3.
		g.AddComponent<PowerUpScript>().powerUpSpeed = 5;
		return g;
	}

	[Fact]
	public void PowerUpsRaiseTheirGunOneLevel()
	{
		var ship = Ship();
		Engine.Step();
		PowerUp("powerUp1");
		Seconds(1);
		// Within the second the power-up must have reached the ship and been taken, so its object
		// is gone.
		Assert.Null(GameObject.Find("powerUp"));
		Assert.Same(ship.buttonStyle[1], ship.button1);
		Assert.Same(ship.bulletStyle[1], ship.bullet1);
		// The first powerUp1 gives gun 1 style 1 with bulletTime 0.6. A second one moves it to
		// style 2 with 0.5.
		Assert.Equal(0.6f, ship.bulletTime);
		Assert.Equal(0.167f, GameObject.Find("GunButton1").renderer.material.mainTextureOffset.x);
		PowerUp("powerUp1");
		Seconds(1);
		Assert.Same(ship.bulletStyle[2], ship.bullet1);
		Assert.Equal(0.5f, ship.bulletTime);
		PowerUp("powerUp3");
		Seconds(1);
		// One powerUp3 puts gun 3 on style 13 with bulletTime 0.9. The ship then fires shot13 and
		// no shot6 at all.
		Assert.Same(ship.bulletStyle[13], ship.bullet3);
		Assert.Equal(0.9f, ship.bulletTime);
		Seconds(1);
		Assert.True(Count("shot13(Clone)") >= 1);
		Assert.Equal(0, Count("shot6(Clone)"));
	}

	[Fact]
	public void PowerUpMissedLeavesBelowTheScreen()
	{
		var missed = PowerUp("powerUp2");
		// Starting just above the bottom, it is carried off the screen within two steps and
		// removed without being taken.
		missed.transform.position = new Vector3(0, -6.95f, 0);
		Engine.Step(2);
		Assert.Null(GameObject.Find("powerUp"));
	}

	[Fact]
	public void EnemiesAndShotsCostHealthShownOnTheDisplay()
	{
		var ship = Ship();
		var health = Make<HealthControl>("Health");
		With<TextMesh>(health);
		Engine.Step();
		string[] tags = { "enemy", "enemyBullet1", "enemy2", "enemy3", "enemy4" };
		// The cost of each tag can be read from the drop below 100: enemy 5, enemyBullet1 5,
		// enemy2 10, enemy3 15 and enemy4 20. Each hit object is removed and leaves one explosion,
		// 5 in all.
		int[] left = { 95, 90, 80, 65, 45 };
		for (int i = 0; i < tags.Length; i++)
		{
			At("hit", tags[i], 0, -3);
			Engine.Step();
			Assert.Equal(left[i], PlayerPrefs.GetInt("thePlayerHealth"));
			Assert.Equal(left[i].ToString(), Text(health));
			Assert.Null(GameObject.Find("hit"));
		}
		Assert.Equal(5, Count("explosion(Clone)"));
		// The "bullets" tag does no damage to the ship, so health stays at 45.
		At("bullet", "bullets", 0, -3);
		Engine.Step();
		Assert.Equal(45, PlayerPrefs.GetInt("thePlayerHealth"));
	}

	[Fact]
	public void ShipDiesAtZeroHealth()
	{
		Ship();
		Engine.Step();
		PlayerPrefs.SetInt("thePlayerHealth", 20);
		PlayerPrefs.SetInt("playerLevelScore", 300);
		Engine.Step();
		// With health at 20, one enemy4 hit costs exactly 20 and brings it to 0. Death loads
		// GameOverDie and resets health to 100 and the level score to 0.
		At("hit", "enemy4", 0, -3);
		Engine.Step();
		Assert.Equal("GameOverDie", Application.loadedLevelName);
		Assert.Equal(100, PlayerPrefs.GetInt("thePlayerHealth"));
		Assert.Equal(0, PlayerPrefs.GetInt("playerLevelScore"));
	}

	[Fact]
	public void EnemyLosesLifeByBulletTagAndExplodes()
	{
		var enemy = Make<enemyScript>("enemy", "enemy");
		With<Collider>(enemy);
		enemy.enemyLife = 3;
		enemy.bigExplosion = Prefab("boom");
		Engine.Step();
		At("b1", "bullets", 0, 0);
		At("other", "enemy2", 0, 0);
		Engine.Step();
		// The enemy2 touch takes nothing, and a bullets hit takes 1, so life goes from 3 to 2. A
		// bullets3 hit then takes 3, from 2 to -1, so life may go below zero.
		Assert.Equal(2, enemy.enemyLife);
		At("b3", "bullets3", 0, 0);
		Engine.Step();
		Assert.Equal(-1, enemy.enemyLife);
		Engine.Step();
		Assert.Null(GameObject.Find("enemy"));
		Assert.Equal(1, Count("boom(Clone)"));

		var falling = Make<enemyScript>("faller");
		falling.enemyLife = 1;
		falling.enemySpeed = 5;
		falling.transform.position = new Vector3(0, -6.95f, 0);
		Engine.Step(2);
		Assert.Null(GameObject.Find("faller"));
		// An enemy that leaves past the bottom is removed with no explosion, so the boom count
		// stays at 1.
		Assert.Equal(1, Count("boom(Clone)"));
	}

	[Fact]
	public void FollowerChasesThePlayerAndRespawnsAbove()
	{
		var player = At("player", "Player", 0, -20);
		var follower = Make<enemyScriptFollow>("follower", "enemy2");
		With<Collider>(follower);
		follower.enemyLife2 = 2;
		follower.bigExplosion = Prefab("boom");
		follower.transform.position = new Vector3(0, 0, 0);
		Seconds(1);
		// The follower heads down toward the player, covering about 5 units in the second.
		Near(-5, follower.transform.position.y);
		// Steps until the follower wraps back above 0. The cap of 50 steps keeps a failing run
		// from looping forever. The follower must reappear at y 30 on a whole-number x.
		for (int i = 0; i < 50 && follower.transform.position.y < 0; i++) Engine.Step();
		Assert.Equal(30, follower.transform.position.y);
		Assert.Equal(follower.transform.position.x, (int)follower.transform.position.x);
		player.transform.position = follower.transform.position;
		// With the player on top of it, one bullets2 hit is enough to clear a life of 2.
		At("b2", "bullets2", 0, 0).transform.position = follower.transform.position;
		Engine.Step(2);
		Assert.Null(GameObject.Find("follower"));
		Assert.Equal(1, Count("boom(Clone)"));
	}

	[Fact]
	public void ShootingEnemyFiresPairsAfterARandomWait()
	{
		var shot = new GameObject("enemyShot") { tag = "enemyBullet1" };
		shot.AddComponent<Rigidbody>();
		shot.AddComponent<enemyBulletScript>().enemySpeed = 1;
		Engine.Prefab(shot);
		var shooter = Make<enemyScriptShoot>("shooter", "enemy3");
		With<Collider>(shooter);
		shooter.enemyLife3 = 2;
		shooter.enemyBullet = shot.rigidbody;
		shooter.bigExplosion = Prefab("boom");
		Seconds(1.9f);
		Assert.Equal(0, Count("enemyShot(Clone)"));
		Seconds(3.5f);
		// No shot comes in the first 1.9 s, and by 5.4 s there are at least two, a pair from the
		// first volley.
		Assert.True(Count("enemyShot(Clone)") >= 2);
		At("b2", "bullets2", 0, 0);
		Engine.Step(2);
		Assert.Null(GameObject.Find("shooter"));
	}

	[Fact]
	public void EnemyShotsLeaveTheScreenAndLookersRespawn()
	{
		var straight = Make<enemyBulletScript>("straight");
		straight.enemySpeed = 10;
		Engine.Step();
		// Speed 10 over one 0.02 s step is 0.2 down, which gives y -0.2.
		Near(-0.2f, straight.transform.position.y);
		// z 1.5 is outside the play area, so the next step must remove this shot.
		straight.transform.position = new Vector3(0, 0, 1.5f);
		var spread = Make<enemyBulletSpreadScript>("spread");
		spread.spreadSpeed = 5;
		spread.bulletSpeed = -10;
		spread.transform.position = new Vector3(0, -6.9f, 0);
		Engine.Step();
		Assert.Null(GameObject.Find("straight"));
		// spreadSpeed 5 over one 0.02 s step moves it 0.1 along x. bulletSpeed -10 from y -6.9
		// then takes it off the bottom by the second step.
		Near(0.1f, spread.transform.position.x);
		Engine.Step();
		Assert.Null(GameObject.Find("spread"));

		At("player", "Player", 5, 0);
		var looker = Make<SmoothLookAt2>("looker");
		// The player is on +x, so facing it is a yaw of 90. Once below -8, the looker must jump
		// back to y 30.
		Engine.Step();
		Near(90, looker.transform.eulerAngles.y);
		looker.transform.position = new Vector3(0, -8, 0);
		Engine.Step();
		Assert.Equal(30, looker.transform.position.y);
	}

	[Fact]
	public void ShipBulletHitsEnemyAndScores20()
	{
		Ship();
		var enemy = Make<enemyScript>("enemy", "enemy");
		With<Collider>(enemy);
		enemy.enemyLife = 1;
		enemy.bigExplosion = Prefab("boom");
		enemy.transform.position = new Vector3(0, 2, 0);
		// Within 1.5 s the ship must fire and hit the enemy 2 units above it. With life 1 that hit
		// kills it and adds 20 to the score object.
		Seconds(1.5f);
		var score = GameObject.Find("Score");
		Assert.Equal(20, score.GetComponent<ScoreControl>().theLevelScore);
		Assert.Equal("20", Text(score.transform));
		Assert.Null(GameObject.Find("enemy"));
	}

	// Each kind of bullet is spawned touching enemy, enemy2, enemy3, enemy4 and a power-up in turn,
	// so it hits before its first Update.
	[Theory]
	[InlineData(typeof(bulletScript))]
	[InlineData(typeof(bulletScriptSpray))]
	public void HitsAddToTheLiveLevelScoreByEnemyTag(System.Type kind)
	{
		var score = Score();
		score.theLevelScore = 100;
		string[] tags = { "enemy", "enemy2", "enemy3", "enemy4", "powerUp1" };
		// Counting up from 100, the totals give 20 for enemy, 40 for enemy2 and 60 each for enemy3
		// and enemy4. A power-up adds nothing and makes no spark, so there are 4 sparks in all.
		int[] total = { 120, 160, 220, 280, 280 };
		for (int i = 0; i < tags.Length; i++)
		{
			var bullet = new GameObject("bullet") { tag = "bullets" };
			// Each bullet and its target sit 3 units further along x, so leftovers from earlier
			// rounds cannot touch them.
			bullet.transform.position = new Vector3(3 * i, 0, 0);
			bullet.AddComponent<Collider>();
			// The bullet type is chosen at run time, so its explosion field is set by name.
			Set(bullet.AddComponent(kind), "explosion", Prefab("spark"));
			At("target", tags[i], 3 * i, 0);
			Engine.Step();
			Assert.Equal(total[i], score.theLevelScore);
			Assert.Equal(total[i].ToString(), Text(score));
		}
		Assert.Equal(4, Count("spark(Clone)"));
	}

	[Fact]
	public void OlderShipFiresSetsItsRateByButtonAndDies()
	{
		Score();
		var ship = Make<playerScriptTemp>("oldShip");
		With<Collider>(ship);
		ship.playerHealth = 20;
		ship.explosion = Prefab("boom");
		ship.buttonStyle = new GUIStyle[18];
		ship.bullet = new[] { Shot("a0"), Shot("a1"), Shot("a2"), Shot("a3") };
		ship.bullet2 = new[] { Shot("b0"), Shot("b1") };
		ship.bullet3 = new[] { Shot("c0") };
		// Gun 1 fires first; each button then fires its own gun's bullet at its own rate.
		Seconds(0.8f);
		// Two a0 shots come in 0.8 s, and the score label has been drawn as "Score: 0".
		Assert.Equal(2, Count("a0(Clone)"));
		Assert.Contains(Engine.drawn, d => d.text == "Score: 0");
		// A click at (30, 200) must fall on gun 2's button. It sets bulletTime 0.2, and the next
		// 0.4 s gives one b0.
		Engine.Click(30, 200);
		Engine.Step();
		Assert.Equal(0.2f, ship.bulletTime);
		Seconds(0.4f);
		Assert.Equal(1, Count("b0(Clone)"));
		// (30, 300) selects gun 3 at 0.15. The next 0.4 s gives three c0 while b0 stays at 1, so
		// gun 2 has stopped.
		Engine.Click(30, 300);
		Engine.Step();
		Assert.Equal(0.15f, ship.bulletTime);
		Seconds(0.4f);
		Assert.Equal(3, Count("c0(Clone)"));
		Assert.Equal(1, Count("b0(Clone)"));
		// With playerHealth 20, one enemy4 hit empties it, and this older ship sends the game to
		// mainMenu.
		At("hit", "enemy4", 0, 0);
		Engine.Step(2);
		Assert.Equal(0, ship.playerHealth);
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}
}
