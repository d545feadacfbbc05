/*
 * Drives the game scripts through the engine's frame loop with xUnit and checks what they leave
 * behind. The constructor wipes the shared scene, keys and PlayerPrefs, reinstalls Program's scene
 * list and builder, and routes the console into log, so Debug.Log lines, Animator triggers and ad
 * notices can be asserted. Each test either loads a scene or builds objects by hand, then sets
 * Input.held or Input.down and steps Engine.Frame. It then reads the scene list, PlayerPrefs, Text
 * fields or script fields. A script's Start runs on the first frame after it is added, not when it
 * is added.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's scene and PlayerPrefs are shared: one test at a time, each from a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	readonly StringWriter log = new StringWriter();

	public GameTests() {
		Engine.Reset();
		Program.Host();
		Console.SetOut(log);
	}

	static Rigidbody Level() {
		Application.LoadLevel("primer nivel");
		return Program.Find<BallMovement>().GetComponent<Rigidbody>();
	}

	/// <summary>
	/// A Rigidbody makes the physics step test this object, since a pair is checked for overlap
	/// only when at least one side has one.
	/// </summary>
	static GameObject Body(string tag, float x) {
		var g = Program.Make(tag, tag, x, 0, 0);
		g.AddComponent<Rigidbody>();
		g.AddComponent<Collider>();
		return g;
	}

	/// <summary>
	/// Hidden, so the engine never runs or collides them; Instantiate's copies come out active.
	/// </summary>
	static GameObject[] Prefabs() {
		var prefabs = new[] { new GameObject("a"), new GameObject("b") };
		foreach (var p in prefabs)
			p.SetActive(false);
		return prefabs;
	}

	static GameObject[] Clones() {
		return Engine.scene.Where(g => g.name.EndsWith("(Clone)")).ToArray();
	}

	static string Loaded() {
		return Application.levels[Application.loadedLevel];
	}

	[Fact]
	public void BallRollsForwardAndSteersByKeysAndTilt() {
		var ball = Level();
		var move = ball.GetComponent<BallMovement>();
		move.west = 25;
		Input.held.Add("left");
		Program.Frames(10);
		Assert.Equal(-move.east * 10 * Time.deltaTime, ball.velocity.x, 3);
		Assert.Equal(move.accel * 10 * Time.deltaTime, ball.velocity.z, 3);
		Input.held.Clear();
		// Ten frames of right add west x 10 x 0.02 to x velocity, which is 5 with west at 25, on
		// top of the left key's -east x 0.2.
		Input.held.Add("right");
		Program.Frames(10);
		Assert.Equal((move.west - move.east) * 10 * Time.deltaTime, ball.velocity.x, 3);
		Input.held.Clear();
		Input.acceleration = new Vector3(1, 1, 1);
		var before = ball.velocity;
		Program.Frames(10);
		Assert.Equal(move.speed * 10 * Time.deltaTime * Time.deltaTime, ball.velocity.x - before.x, 4);
		Assert.Equal(before.y, ball.velocity.y);
	}

	[Fact]
	public void ForwardPushStopsPastMaxSpeed() {
		// After 100 frames, forward velocity may pass maxSpeed by at most one frame's push, accel
		// x 0.02.
		var ball = Level();
		var move = ball.GetComponent<BallMovement>();
		Program.Frames(100);
		Assert.InRange(ball.velocity.z, move.maxSpeed, move.maxSpeed + move.accel * Time.deltaTime);
	}

	[Fact]
	public void JumpPushesUpOnlyWhileOnTheFloor() {
		var ball = Level();
		var move = ball.GetComponent<BallMovement>();
		Engine.Frame();
		Assert.True(move.isGrounded);
		// Jump adds 600 x 0.02 = 12 to upward velocity. With no gravity the ball climbs 0.24 a
		// frame, so at y 0.64 it already clears the floor, which it overlaps only below y 0.5. A
		// second Jump then adds nothing.
		move.Jump();
		Assert.Equal(600 * Time.deltaTime, ball.velocity.y, 3);
		Program.Frames(5);
		Assert.False(move.isGrounded);
		move.Jump();
		Assert.Equal(600 * Time.deltaTime, ball.velocity.y, 3);
	}

	[Theory]
	[InlineData("x")]
	[InlineData("fall")]
	[InlineData("enemy")]
	public void GameOverFreezesTheBallAndTriggersTheAnimation(string cause) {
		var ball = Level();
		Engine.Frame();
		Assert.Equal((RigidbodyConstraints)0, ball.constraints);
		// These are three ways to end a run: a one-frame x press, a drop to y -6, and an
		// enemy-tagged box 0.5 ahead. The box overlaps because 0.5 x 2 = 1 is under the summed
		// depths of 2.
		if (cause == "x")
			Input.down.Add("x");
		if (cause == "fall")
			ball.transform.position = new Vector3(0, -6, 0);
		if (cause == "enemy")
			Program.Make("obstaculo", "enemy", 0, 0.4f, ball.transform.position.z + 0.5f).AddComponent<Collider>();
		Engine.Frame();
		Assert.Equal(RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation, ball.constraints);
		Assert.Contains("Ball: Animator trigger GameOver", log.ToString());
		// FreezePositionZ makes the physics step keep z, so the next frame leaves z unchanged
		// despite forward velocity.
		var position = ball.transform.position;
		Engine.Frame();
		Assert.Equal(position.z, ball.transform.position.z);
	}

	[Fact]
	public void BallThroughABlockScoresSpawnsAnObstacleAtItsSlotAndTheBlockGoesIn5s() {
		var ball = Level();
		var block = Program.Find<enemycreator>();
		ball.transform.position = block.transform.position;
		Engine.Frame();
		Assert.Equal(1, ScoreManager1.score);
		var obstacle = Assert.Single(Clones(), g => g.tag == "enemy");
		// Clone names look like "obstaculo two(Clone)". Splitting on space and '(' yields the slot
		// word at index 1, which names the hoja field holding the expected position.
		var slot = (Transform)typeof(enemycreator).GetField("hoja" + obstacle.name.Split(' ', '(')[1]).GetValue(block);
		Assert.Equal(slot.position, obstacle.transform.position);
		// Destroy falls due 5 s on, which is 250 frames of 0.02 s. The block is still present 241
		// frames after entry and gone after 261.
		Program.Frames(240);
		Assert.Contains(block.gameObject, Engine.scene);
		Program.Frames(20);
		Assert.DoesNotContain(block.gameObject, Engine.scene);
	}

	[Fact]
	public void ScoreIsShownSavedAsHighScoreAndUnlocksAtEachHundred() {
		Level();
		// A score of 99 shows and saves as the high score but is short of the first unlock. 100
		// sets leveltwo, 1200 sets levelthirdteen, and a later 5 leaves the high score at 1200.
		ScoreManager1.score = 99;
		Engine.Frame();
		Assert.Equal("Score: 99", Program.Find<ScoreManager1>().GetComponent<Text>().text);
		Assert.Equal(99, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("leveltwo"));
		ScoreManager1.score = 100;
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("leveltwo"));
		ScoreManager1.score = 1200;
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("levelthirdteen"));
		ScoreManager1.score = 5;
		Engine.Frame();
		Assert.Equal(1200, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void KeysPAndEClearFlagsAndHighScoreAndALoadResetsTheScore() {
		Level();
		// Key p clears leveleleven but leaves leveltwelve. Key e leaves HighScore at 0, and
		// reloading the level puts the static score back to 0.
		PlayerPrefs.SetInt("leveleleven", 1);
		PlayerPrefs.SetInt("leveltwelve", 1);
		Input.down.Add("p");
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("leveleleven"));
		Assert.Equal(1, PlayerPrefs.GetInt("leveltwelve"));
		ScoreManager1.score = 7;
		Input.down.Add("e");
		Engine.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("HighScore"));
		Level();
		Assert.Equal(0, ScoreManager1.score);
	}

	[Fact]
	public void MainMenuShowsTheHighScore() {
		PlayerPrefs.SetInt("HighScore", 42);
		Application.LoadLevel("Main Menu");
		Engine.Frame();
		Assert.Equal("HighScore: 42", Program.Find<HighScoreManager>().GetComponent<Text>().text);
	}

	[Fact]
	public void UnlockedLevelsLoseTheirLockOverlay() {
		// Unlocking two and ten should hide overlays 2 and 10. Range(3, 7) yields the seven names
		// 3 to 9 that stay active.
		PlayerPrefs.SetInt("leveltwo", 1);
		PlayerPrefs.SetInt("levelten", 1);
		Application.LoadLevel("Main Menu");
		Engine.Frame();
		var locked = Engine.scene.Where(g => g.activeSelf && g.name.StartsWith("LockedLevel")).Select(g => g.name);
		Assert.Equal(Enumerable.Range(3, 7).Select(n => "LockedLevel" + n), locked);
	}

	[Fact]
	public void EachMenuButtonLoadsItsScene() {
		Application.LoadLevel("Main Menu");
		var menu = Program.Find<menumanager>();
		// Each press loads its scene at once, with no frame between presses; Loaded maps
		// loadedLevel back to the scene's name.
		var buttons = new (Action press, string scene)[] {
			(menu.primernivel, "primer nivel"), (menu.segundonivel, "segundo nivel"), (menu.tercernivel, "tercer nivel"),
			(menu.cuartonivel, "cuarto nivel"), (menu.quintonivel, "nivel de telnovan"), (menu.sextonivel, "sexto nivel"),
			(menu.septimonivel, "septimo nivel"), (menu.octavonivel, "octavo nivel"), (menu.novenonivel, "noveno nivel"),
			(menu.decimonivel, "decimo nivel"), (menu.onceavonivel, "onceavo nivel"), (menu.doceavonivel, "doceavo nivel"),
			(menu.levellupita, "nivel de telnovan two") };
		foreach (var button in buttons) {
			button.press();
			Assert.Equal(button.scene, Loaded());
		}
	}

	[Fact]
	public void SplashButtonStartsTheFirstLevel() {
		Application.LoadLevel("splash");
		Program.Find<splashscreenmanager>().iniciar();
		Assert.Equal("primer nivel", Loaded());
		Assert.NotNull(Program.Find<BallMovement>());
	}

	[Fact]
	public void GameOverMenuRetriesAndShowsAnAdBeforeTheMainMenu() {
		// Retry reloads the level, and the old menu object goes with the cleared scene. MainMenu
		// logs the ad at once but switches scene only after timerAd: five frames short it is still
		// the first level, and five frames past it is Main Menu.
		Level();
		var menu = Program.Find<GameOverMenu>();
		menu.retryLevel();
		Assert.Equal("primer nivel", Loaded());
		Assert.DoesNotContain(menu.gameObject, Engine.scene);
		menu = Program.Find<GameOverMenu>();
		menu.MainMenu();
		Assert.Contains("Ad shown", log.ToString());
		Program.Frames((int)(menu.timerAd / Time.deltaTime) - 5);
		Assert.Equal("primer nivel", Loaded());
		Program.Frames(10);
		Assert.Equal("Main Menu", Loaded());
	}

	[Fact]
	public void TrackSpawnsATerrainForTheBallAndOnceForKeyN() {
		// Placing the ball on the first block's trigger clones Terreno at that block's hoja. Each
		// of the four blocks carries a newterrainmanager. Two n presses on separate frames should
		// add one copy per manager in all, five clones counting the first.
		var ball = Level();
		var track = Program.Find<newterrainmanager>();
		ball.transform.position = track.transform.position;
		Engine.Frame();
		Assert.Equal(track.hoja.position, Assert.Single(Clones(), g => g.name == "Terreno(Clone)").transform.position);
		var managers = Engine.scene.Count(g => g.GetComponent<newterrainmanager>() != null);
		Input.down.Add("n");
		Engine.Frame();
		Input.down.Add("n");
		Engine.Frame();
		Assert.Equal(1 + managers, Clones().Count(g => g.name == "Terreno(Clone)"));
	}

	[Fact]
	public void RandomTerrainPlacesOneAtStartAndOneEachCall() {
		var random = new GameObject("Random").AddComponent<RandomTerrain>();
		random.terrains = Prefabs();
		random.hoja = Program.Make("hoja", "Untagged", 3, 0, 7).transform;
		Engine.Frame();
		Assert.Equal(random.hoja.position, Assert.Single(Clones()).transform.position);
		random.GenerateTerrain();
		Assert.Equal(2, Clones().Length);
	}

	[Fact]
	public void TerrainPoolShowsExactlyOneOfItsCopies() {
		// All pooledAmount copies are placed at hoja, and exactly one entry of myList is active.
		var pool = new GameObject("Pool").AddComponent<TerrainPool>();
		pool.terrains = Prefabs();
		pool.hoja = Program.Make("hoja", "Untagged", 3, 0, 7).transform;
		Engine.Frame();
		Assert.Equal(pool.pooledAmount, Clones().Count(g => g.transform.position.Equals(pool.hoja.position)));
		Assert.Single(pool.myList, g => g.activeSelf);
	}

	[Fact]
	public void PooledSpawningShowsTheFirstHiddenCopyAtOrigenForKeyO() {
		var pool = new GameObject("Pool").AddComponent<DestruccionTerreno>();
		pool.terrains = Prefabs();
		// With a pool of two, Start leaves both copies hidden at origen. Each o press shows the
		// first hidden copy at origen's current spot, so the first press moves copy 0 to (9, 0,
		// 9). Two more presses leave both shown, and Destroy hides the pool's own object.
		pool.pooledAmount = 2;
		pool.origen = Program.Make("origen", "Untagged", 3, 0, 7).transform;
		Engine.Frame();
		Assert.All(pool.myList, g => Assert.False(g.activeSelf));
		Assert.All(pool.myList, g => Assert.Equal(pool.origen.position, g.transform.position));
		pool.origen.position = new Vector3(9, 0, 9);
		Input.down.Add("o");
		Engine.Frame();
		Assert.True(pool.myList[0].activeSelf);
		Assert.False(pool.myList[1].activeSelf);
		Assert.Equal(pool.origen.position, pool.myList[0].transform.position);
		for (int i = 0; i < 2; i++) {
			Input.down.Add("o");
			Engine.Frame();
		}
		Assert.All(pool.myList, g => Assert.True(g.activeSelf));
		pool.Destroy();
		Assert.False(pool.gameObject.activeSelf);
	}

	[Fact]
	public void BlockIsRemoved10sAfterTheBallEntersAndNotForOthers() {
		// A non-ball body overlapping the block for 600 frames (12 s) leaves it in place. Once a
		// ball-tagged body enters, removal falls due 10 s (500 frames) on: the block is present at
		// 490 frames and gone by 510.
		var block = Program.Make("Bloque", "Untagged", 0, 0, 0);
		block.AddComponent<Collider>().isTrigger = true;
		block.AddComponent<deleteobject>().esteobjeto = block;
		Body("Untagged", 0);
		Program.Frames(600);
		Assert.Contains(block, Engine.scene);
		Body("ball", 0);
		Program.Frames(490);
		Assert.Contains(block, Engine.scene);
		Program.Frames(20);
		Assert.DoesNotContain(block, Engine.scene);
	}

	[Fact]
	public void CollectorDestroysWhatEntersAndScoresOnlyScoretriggers() {
		Level();
		// The collector sits at x 100, away from the level, and both bodies start inside its
		// trigger. Both are destroyed, but only the Scoretrigger-tagged one adds to the HUD score.
		var collector = Program.Make("Collector", "Untagged", 100, 0, 0);
		collector.AddComponent<Collider>().isTrigger = true;
		collector.AddComponent<ScoreManager>();
		var pickup = Body("Scoretrigger", 100);
		var other = Body("Untagged", 100);
		Engine.Frame();
		Engine.Frame();
		Assert.DoesNotContain(pickup, Engine.scene);
		Assert.DoesNotContain(other, Engine.scene);
		Assert.Equal("Score: 1", Program.Find<ScoreManager1>().GetComponent<Text>().text);
	}
}
