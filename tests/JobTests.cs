using UnityEngine;
using Xunit;
using static Game;

// One test for each job of shared/JOBS.md, numbered as there.
public class JobTests : Scene {
	[Fact]
	public void Job01_ApplePickupCountsOnceAndGoes () {
		Nick(V(0, 0, 0));
		GameObject counter = Obj("FruitCount", V(0, 0, 0));
		counter.AddComponent<GUIText>();
		FruitCount count = counter.AddComponent<FruitCount>();
		GameObject apple = Box(Obj("apple", V(0, 1, 0)), V(1, 1, 1));
		apple.AddComponent<Rigidbody>();
		apple.AddComponent<AppleScript>();
		// The apple at height 1 overlaps Nick's box (y 0 to 2) from the first frame. Host sends
		// OnTriggerEnter only when a pair starts touching, so a count of 1 after 25 frames shows a
		// single pickup.
		Host.Run(0.5f);
		Assert.Equal(1, count.count);
		Assert.Equal("1", count.guiText.text);
		Assert.True(apple.transform.position.y > 1);
		Host.Run(5);
		Assert.Null(GameObject.Find("apple"));
	}

	[Fact]
	public void Job02_AttackedCrateBreaksIntoFiveFruits () {
		GameObject nick = Nick(V(0, 0, 0));
		CrateAI crate = Box(Obj("crate", V(0, 1, 0)), V(2, 2, 2)).AddComponent<CrateAI>();
		crate.breakFire = Host.Prefab("breakFire");
		crate.fruit = Host.Prefab("fruit");
		// One frame runs every script's Start before the message, which SendMessage delivers at
		// once.
		Host.Frame(0.02f);
		nick.SendMessage("doHit");
		Host.Frame(0.02f);
		Assert.Null(GameObject.Find("crate"));
		// The stub's == and Equals treat vectors within 1e-5 as equal, so these and later position
		// asserts pass despite float rounding; the five spots are the crate's centre and 3 units
		// off it along x and z.
		foreach (Vector3 at in new[] { V(0, 1, 0), V(3, 1, 0), V(-3, 1, 0), V(0, 1, 3), V(0, 1, -3) })
			Assert.Contains(Host.objects, o => o.name == "fruit(Clone)" && o.transform.position == at);
		Assert.Equal(5, Count("fruit(Clone)"));
		// The break effect clones must be gone within 0.5 s.
		Host.Run(0.5f);
		Assert.Equal(0, Count("breakFire(Clone)"));
	}

	[Fact]
	public void Job03_AttackedCheckpointSavesRespawnAndGoes () {
		GameObject nick = Nick(V(5, 0, 0));
		Box(Obj("check", V(5, 1, 0)), V(2, 2, 2)).AddComponent<CheckAI>().godHaze = Host.Prefab("godHaze");
		Host.Frame(0.02f);
		// Standing inside a CheckAI box does not save the respawn; only the attack that follows
		// does.
		Assert.False(nick.GetComponent<gravity>().checkReached);
		nick.SendMessage("doHit");
		Host.Frame(0.02f);
		Assert.Equal(V(5, 0, 0), nick.GetComponent<gravity>().checkPos);
		Assert.Equal(V(5, 1, 0), GameObject.Find("godHaze(Clone)").transform.position);
		Assert.Null(GameObject.Find("check"));
	}

	[Fact]
	public void Job04_TouchedCheckpointSavesRespawn () {
		GameObject nick = Nick(V(5, 0, 0));
		Box(Obj("check", V(5, 1, 0)), V(2, 2, 2)).AddComponent<CheckPoint>();
		Host.Frame(0.02f);
		// With CheckPoint, the same overlap saves his position in the first frame.
		Assert.True(nick.GetComponent<gravity>().checkReached);
		Assert.Equal(V(5, 0, 0), nick.GetComponent<gravity>().checkPos);
	}

	[Fact]
	public void Job05_DeathStopsNickThenRespawnsAtCheckpointOrStart () {
		GameObject nick = Nick(V(0, 0, 0));
		Host.Frame(0.02f);
		// He is moved after the first frame, so the respawn point stays the start, (0,0,0).
		nick.transform.position = V(20, 0, 0);
		Host.axes["Vertical"] = 1;
		nick.SendMessage("DeathByFall");
		// Vertical 1 at NickMove's speed 10 would walk him 5 units in 0.5 s, so an unchanged
		// position shows he is stopped while dying.
		Host.Run(0.5f);
		Assert.True(nick.GetComponent<Animation>().IsPlaying("Death"));
		Assert.Equal(V(20, 0, 0), nick.transform.position);
		Host.axes["Vertical"] = 0;
		// 0.5 + 0.52 = 1.02 s after the death he is back at the start, since no checkpoint was
		// reached, and he can walk again.
		Host.Run(0.52f);
		Assert.Equal(V(0, 0, 0), nick.transform.position);
		Assert.False(nick.GetComponent<NickMove>().stopped);
		nick.transform.position = V(7, 0, 0);
		// The message saves his current position, (7,0,0), and the next death returns him there.
		nick.SendMessage("Checkpoint");
		nick.transform.position = V(20, 0, 0);
		nick.SendMessage("DeathByFall");
		Host.Run(1.02f);
		Assert.Equal(V(7, 0, 0), nick.transform.position);
	}

	[Fact]
	public void Job06_FallCountsTheDropAndKillsAtHundred () {
		GameObject nick = Nick(V(0, 0, 0));
		DeathByFall fall = nick.GetComponent<DeathByFall>();
		gravity g = nick.GetComponent<gravity>();
		// One frame on the ground must clear a falling flag that was set by hand.
		g.isFalling = true;
		Host.Frame(0.02f);
		Assert.False(fall.inAir);
		Assert.False(g.isFalling);
		// x = 600 lies beyond the ground, which spans -500 to 500, so no box is below him.
		nick.transform.position = V(600, 0, 0);
		Host.Run(1);
		Assert.True(fall.inAir);
		Assert.Equal(49, fall.fallDistance, 0);
		Assert.False(g.dead);
		// He is alive after 1 s of falling and dead after 2.02 s.
		Host.Run(1.02f);
		Assert.True(g.dead);
		Host.Run(1);
		Assert.Equal(V(0, 0, 0), nick.transform.position);
	}

	[Fact]
	public void Job07_DeathTriggerKills () {
		GameObject nick = Nick(V(0, 0, 0));
		Box(Obj("spikes", V(0, 1, 0)), V(1, 1, 1)).AddComponent<DeathTrigger>();
		Host.Frame(0.02f);
		Assert.True(nick.GetComponent<gravity>().dead);
	}

	[Fact]
	public void Job08_FireKillsOnlyWhileBurning () {
		GameObject nick = Nick(V(0, 0, 0));
		GameObject fire = Box(Obj("fire", V(50, 1, 0)), V(1, 1, 1));
		fire.AddComponent<DeathTrigger>();
		fire.AddComponent<Fire>().fire = Host.Prefab("flames");
		Host.Run(1.1f);
		Assert.Equal(V(50, -5, 0), GameObject.Find("flames(Clone)").transform.position);
		Host.Run(2);
		Assert.Null(GameObject.Find("flames(Clone)"));
		nick.transform.position = V(50, 0, 0);
		// Inside the fire box while no flames exist, the DeathTrigger on the same object does not
		// kill.
		Host.Frame(0.02f);
		Assert.False(nick.GetComponent<gravity>().dead);
		// Leaving the box ends the touching pair, so stepping back in after the flames return
		// sends a new OnTriggerEnter; staying inside would send none.
		nick.transform.position = V(0, 0, 0);
		Host.Run(3);
		Assert.NotNull(GameObject.Find("flames(Clone)"));
		nick.transform.position = V(50, 0, 0);
		Host.Frame(0.02f);
		Assert.True(nick.GetComponent<gravity>().dead);
	}

	[Fact]
	public void Job09_JumpGoesUpThenDownAndWaitsForLanding () {
		GameObject nick = Nick(V(0, 0, 0));
		gravity g = nick.GetComponent<gravity>();
		Host.Frame(0.02f);
		nick.SendMessage("doJump");
		// Two jumps at once leave ab at 30, not a sum of two.
		nick.SendMessage("doJump");
		Assert.Equal(30, g.ab);
		Host.Run(0.5f);
		// NickMove uses ab as the vertical speed: 30 × 0.02 = 0.6 per frame, 15 over 25 frames.
		Assert.Equal(15, nick.transform.position.y, 1);
		Assert.Equal(-50, g.ab);
		nick.SendMessage("doJump");
		// A jump while falling at ab = -50 is refused.
		Assert.False(g.jump);
		Host.Run(0.4f);
		// At -50 the 15 units take 0.3 s, then CharacterController.Move stops the downward move on
		// the ground's top, y = 0, so after 0.4 s he is exactly there.
		Assert.Equal(0, nick.transform.position.y, 3);
		Assert.False(g.isFalling);
		nick.SendMessage("doJump");
		Assert.True(g.jump);
	}

	[Fact]
	public void Job10_AttackLastsHalfASecond () {
		gravity g = Nick(V(0, 0, 0)).GetComponent<gravity>();
		Host.Frame(0.02f);
		GameObject.Find("Nick").SendMessage("doHit");
		Assert.True(g.hit);
		// The effect appears 2 above his feet, at the top of his 2-tall box.
		Assert.Equal(g.transform.position + V(0, 2, 0), GameObject.Find("hitFire(Clone)").transform.position);
		Host.Run(0.5f);
		Assert.False(g.hit);
		Assert.Null(GameObject.Find("hitFire(Clone)"));
	}

	[Fact]
	public void Job11_AxesWalkAndTurnNickOnTheGroundUnlessStopped () {
		GameObject nick = Nick(V(0, 0, 0));
		Host.axes["Vertical"] = 1;
		Host.Run(1);
		// Vertical 1 × speed 10 × 1 s = 10 units along his starting facing, +z.
		Assert.Equal(V(0, 0, 10), nick.transform.position);
		Host.axes["Vertical"] = 0;
		Host.axes["Horizontal"] = 1;
		Host.Run(1);
		// Horizontal 1 × turnSpeed 90 × 1 s = 90° of yaw, which turns +z into +x.
		Assert.Equal(V(1, 0, 0), nick.transform.forward);
		Host.axes["Vertical"] = 1;
		nick.SendMessage("StopMove");
		Host.Run(1);
		// StopMove keeps him at (0,0,10) even though Vertical is 1 again.
		Assert.Equal(V(0, 0, 10), nick.transform.position);
	}

	// CamPivot on Nick, and GameCamera following and turning with the pivot.
	static FollowTransform Camera (GameObject nick) {
		// This is the same wiring as scene "1" in Game.Scenes.
		Obj("CamPivot", V(0, 0, 0)).AddComponent<CamPivot>().nick = nick.transform;
		FollowTransform cam = Obj("GameCamera", V(0, 0, 0)).AddComponent<FollowTransform>();
		cam.targetTransform = GameObject.Find("CamPivot").transform;
		cam.faceForward = true;
		return cam;
	}

	[Fact]
	public void Job12_CameraFollowsPivotAboveNickAndTurnsWithHim () {
		GameObject nick = Nick(V(0, 0, 0));
		FollowTransform cam = Camera(nick);
		Host.axes["Horizontal"] = 1;
		Host.Run(1);
		// Nick faces +x after the turn, and the camera sits 2 along that facing and 16 up, looking
		// the same way.
		Assert.Equal(V(2, 16, 0), cam.transform.position);
		Assert.Equal(V(1, 0, 0), cam.transform.forward);
		nick.SendMessage("doJump");
		Host.Run(0.2f);
		float held = cam.transform.position.y;
		Host.Run(0.3f);
		// Nick climbs to 15 during the jump, yet the camera height read at 0.2 s holds.
		Assert.Equal(held, cam.transform.position.y);
		Assert.Equal(15, nick.transform.position.y, 1);
	}

	[Fact]
	public void Job13_StopZoneHaltsCameraTurnAndLetsPivotFollowHeight () {
		GameObject nick = Nick(V(0, 0, 0));
		FollowTransform cam = Camera(nick);
		// The zone spans y -19 to 21, so Nick stays inside it through a 15-high jump.
		Box(Obj("zone", V(0, 1, 0)), V(1, 40, 1)).AddComponent<StopRotation>();
		Host.Frame(0.02f);
		Assert.False(cam.faceForward);
		nick.SendMessage("doJump");
		Host.Run(0.5f);
		Assert.Equal(nick.transform.position.y + 16, cam.transform.position.y);
		// At x = 50 the pair stops overlapping, and OnTriggerExit must restore turning and clear
		// the pivot's jumper flag.
		nick.transform.position = V(50, 0, 0);
		Host.Frame(0.02f);
		Assert.True(cam.faceForward);
		Assert.False(GameObject.Find("CamPivot").GetComponent<CamPivot>().jumper);
	}

	[Fact]
	public void Job14_PlatformShuttlesAndCarriesWhatEnters () {
		NPC_FlyingPlatform_AI platform = Box(Obj("platform", V(0, 0, 0)), V(2, 1, 2)).AddComponent<NPC_FlyingPlatform_AI>();
		platform.gameObject.AddComponent<CharHolder>();
		platform.org = Obj("org", V(0, 0, 0)).transform;
		platform.dest = Obj("dest", V(0, 0, 10)).transform;
		platform.speed = 0.5f;
		// The rider is a solid box that starts out overlapping the trigger platform.
		GameObject rider = Box(Obj("rider", V(0, 0.5f, 0)), V(1, 1, 1), false);
		Host.Run(0.2f);
		Assert.Equal(platform.transform, rider.transform.parent);
		// The offset stays fixed because moving a stub transform moves its children by the same
		// delta.
		Assert.Equal(platform.transform.position + V(0, 0.5f, -0.5f), rider.transform.position);
		Host.Run(0.3f);
		Assert.Equal(V(0, 0, 7.5f), platform.transform.position);
		// Moving the rider out sends OnTriggerExit, which must unparent it.
		rider.transform.position = V(50, 0, 0);
		Host.Frame(0.02f);
		Assert.Null(rider.transform.parent);
		Vector3 dropped = rider.transform.position;
		// Once unparented, the rider no longer moves with the platform.
		Host.Run(0.2f);
		Assert.Equal(dropped, rider.transform.position);
	}

	// Nick dies touching the enemy; attacking it instead stops its AI, knocks it along his forward
	// and removes it 3 s later. Once hit, touching it after the attack no longer kills.
	static void KillsOrIsKnockedAway (GameObject nick, MonoBehaviour ai) {
		nick.transform.position = ai.transform.position;
		Host.Run(0.04f);
		Assert.True(nick.GetComponent<gravity>().dead);
		nick.SendMessage("doHit");
		Host.Frame(0.02f);
		Assert.False(ai.enabled);
		// Nick never turned, so his forward, the direction of the knock, is +z.
		Assert.True(ai.rigidbody.velocity.z > 300);
		Host.Run(1.1f);
		// Stopping the enemy lets Nick be placed on it again.
		ai.rigidbody.velocity = V(0, 0, 0);
		nick.transform.position = ai.transform.position;
		Host.Run(0.04f);
		Assert.False(nick.GetComponent<gravity>().dead);
		// The hit is now 0.02 + 1.1 + 0.04 + 2 = 3.16 s past, beyond the 3 s after which the enemy
		// must be gone.
		Host.Run(2);
		Assert.DoesNotContain(ai.gameObject, Host.objects);
	}

	[Fact]
	public void Job15_EnemyLoopsItsWaypointsAndKillsOrIsKnockedAway () {
		GameObject nick = Nick(V(0, 0, 0));
		AudioClip donk = new AudioClip(), sol = new AudioClip();
		foreach (string name in new[] { "donkey", "solenodonte" }) {
			GameObject enemy = Box(Obj(name, V(100, 0, 0)), V(1, 1, 1));
			enemy.AddComponent<Rigidbody>();
			enemy.AddComponent<AudioSource>();
			NPC_Enemy_AI ai = enemy.AddComponent<NPC_Enemy_AI>();
			ai.waypoints = new[] { Obj("w1", V(110, 0, 0)), Obj("w2", V(110, 0, 10)) };
			ai.donk = donk;
			ai.sol = sol;
			enemy.AddComponent<EnemyScript>();
		}
		GameObject donkey = GameObject.Find("donkey");
		// Each enemy's sound follows its name: donk for the donkey, sol for the solenodonte.
		Host.Run(3.1f);
		Assert.Same(donk, donkey.transform.audio.clip);
		Assert.Same(sol, GameObject.Find("solenodonte").transform.audio.clip);
		Host.Run(1.5f);
		// At 4.6 s the donkey faces +z, toward w2 at (110,0,10).
		Assert.True(donkey.transform.forward.z > 0.99f);
		Host.Run(2.6f);
		// At 7.2 s it heads back along -z, faster than 2.9 units a second.
		Assert.True(donkey.transform.rigidbody.velocity.z < -2.9f);
		Assert.True(donkey.transform.forward.z < -0.99f);
		KillsOrIsKnockedAway(nick, donkey.GetComponent<NPC_Enemy_AI>());
	}

	[Fact]
	public void Job16_DuckHopsTurnsBackAndKillsOrIsKnockedAway () {
		GameObject nick = Nick(V(0, 0, 0));
		GameObject duck = Box(Obj("duck", V(100, 0, 0)), V(1, 1, 1));
		duck.AddComponent<Rigidbody>();
		Duck_AI ai = duck.AddComponent<Duck_AI>();
		ai.jumps = 1;
		ai.waitTime = 1;
		duck.AddComponent<SnowmanScript>();
		Host.Frame(0.02f);
		// The stub Rigidbody has no gravity, so each asserted velocity is exactly what the duck
		// script set or added.
		Assert.Equal(V(0, 4, -4), ai.rigidbody.velocity);
		Host.Run(1);
		Assert.Equal(V(0, 8, -8), ai.rigidbody.velocity);
		Assert.Equal(V(0, 0, 1), duck.transform.forward);
		Host.Run(1);
		Assert.Equal(V(0, 12, -4), ai.rigidbody.velocity);
		Assert.Equal(V(0, 0, -1), duck.transform.forward);
		KillsOrIsKnockedAway(nick, ai);
	}

	[Fact]
	public void Job17_MonkeyThrowsCoconutsThatKill () {
		GameObject nick = Nick(V(0, 0, 0));
		GameObject monkey = Obj("monkey", V(100, 0, 0));
		monkey.AddComponent<Animation>();
		monkey.AddComponent<AudioSource>();
		MonkeyAI ai = monkey.AddComponent<MonkeyAI>();
		ai.handPoint = Obj("hand", V(100, 3, 0)).transform;
		ai.coconut = Host.Prefab("coconut").transform;
		ai.coconut.gameObject.AddComponent<Rigidbody>();
		Box(ai.coconut.gameObject, V(1, 1, 1)).AddComponent<MonkeyEnemyScript>();
		Host.Run(1.04f);
		GameObject coconut = GameObject.Find("coconut(Clone)");
		// The first coconut starts at the hand point with speed 40 along +z.
		Assert.Equal(V(100, 3, 0), coconut.transform.position);
		Assert.Equal(V(0, 0, 40), coconut.transform.rigidbody.velocity);
		Host.Run(1.06f);
		Assert.Equal(2, Count("coconut(Clone)"));
		Host.Run(4);
		Assert.DoesNotContain(coconut, Host.objects);
		// Placed 1 below the coconut, Nick's box spans the coconut's y - 1 to y + 1, so it
		// overlaps the 1×1×1 coconut.
		nick.transform.position = GameObject.Find("coconut(Clone)").transform.position - V(0, 1, 0);
		Host.Run(0.04f);
		Assert.True(nick.GetComponent<gravity>().dead);
	}

	[Fact]
	public void Job18_RollersComeEveryTwoSecondsUnlessPausedAndKill () {
		GameObject nick = Nick(V(0, 0, 0));
		RollerCreator creator = Obj("creator", V(0, 0.5f, -10)).AddComponent<RollerCreator>();
		creator.roller = Box(Host.Prefab("roller"), V(1, 1, 1));
		Roller roller = creator.roller.AddComponent<Roller>();
		roller.waypoints = new[] { Obj("w1", V(0, 0.5f, 0)).transform, Obj("w2", V(0, 0.5f, 10)).transform };
		roller.speed = 0.5f;
		creator.roller.AddComponent<RollerEnemyScript>();
		// Within 0.5 s a roller has killed Nick at the origin and reached z = 2.
		Host.Run(0.5f);
		Assert.True(nick.GetComponent<gravity>().dead);
		Assert.Equal(V(0, 0.5f, 2), GameObject.Find("roller(Clone)").transform.position);
		Host.Run(0.5f);
		Assert.Equal(0, Count("roller(Clone)"));
		// With timeScale 0 each frame's deltaTime is 0.02 × 0 = 0 and the clock stands still, so
		// no wait ends during the 150 frames.
		Time.timeScale = 0;
		Host.Run(3);
		Assert.Equal(0, Count("roller(Clone)"));
		Time.timeScale = 1;
		// Scaled time reaches 0.5 + 0.5 + 1.1 = 2.1 s, past two seconds, so one new roller comes.
		Host.Run(1.1f);
		Assert.Equal(1, Count("roller(Clone)"));
	}

	[Fact]
	public void Job19_RockSpinsFiveDegreesAFrame () {
		GameObject rock = Obj("rock", V(0, 0, 0));
		rock.AddComponent<SnowRock>();
		// Three frames at 5° each make 15°, which is π/12 radians.
		Host.Run(0.06f);
		Assert.Equal(V(0, (float)System.Math.Sin(System.Math.PI / 12), (float)System.Math.Cos(System.Math.PI / 12)), rock.transform.forward);
	}

	[Fact]
	public void Job20_JoyPlaysThenSpawnsItsObject () {
		GameObject joy = Obj("joy", V(1, 1, 1));
		joy.AddComponent<Animation>();
		joy.AddComponent<Joy>().obj = Host.Prefab("star");
		Host.Frame(0.02f);
		Assert.True(joy.GetComponent<Animation>().IsPlaying("Joy"));
		Assert.Null(GameObject.Find("star(Clone)"));
		Host.Run(3);
		// After 3 s the star clone exists, at (-3,16,4).
		Assert.Equal(V(-3, 16, 4), GameObject.Find("star(Clone)").transform.position);
	}

	[Fact]
	public void Job21_LevelCompleteSavesFruitsAndShowsLoadScreen () {
		Scenes();
		GameObject nick = Nick(V(0, 0, 0));
		Obj("FruitCount", V(0, 0, 0)).AddComponent<FruitCount>().count = 2;
		Box(Obj("end", V(0, 1, 0)), V(1, 1, 1)).AddComponent<LevelComplete>();
		Host.Run(1);
		// The count of 2 must be saved under AppleCount, the key FruitCount.UpdateAppleCount
		// writes.
		Assert.Equal(2, PlayerPrefs.GetInt("AppleCount"));
		Assert.True(nick.GetComponent<Animation>().IsPlaying("Level"));
		Assert.True(nick.transform.position.y > 20);
		Host.Run(2.02f);
		Assert.Equal("LevelComplete", PlayerPrefs.GetString("CurrentLevel"));
		// Index 2 is LoadScreen, and CurrentLevel names the level it opens next.
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Job22_LoadScreenOpensCurrentLevel () {
		Scenes();
		PlayerPrefs.SetString("CurrentLevel", "LevelComplete");
		Application.LoadLevel("LoadScreen");
		// Two frames cover entering the load screen and then the load of CurrentLevel's index, 4.
		Host.Run(0.04f);
		Assert.Equal(4, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("continue"));
	}

	[Fact]
	public void Job23_MainMenuOpensLevelSelector () {
		Scenes();
		Application.LoadLevel(0);
		// The first frame applies the pending load and builds the menu at its end.
		Host.Frame(0.02f);
		GameObject.Find("menu").SendMessage("GotoLevelSelector");
		Host.Frame(0.02f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Job24_LevelSelectorMarksOneToThreeAndStartsIt () {
		Scenes();
		Application.LoadLevel("LevelSelector");
		Host.Frame(0.02f);
		GameObject marker = GameObject.Find("marker");
		marker.SendMessage("Setleve2");
		Host.Frame(0.02f);
		// The level objects stand at x = 200, 400 and 600, so x = 400 puts the marker over l2.
		Assert.Equal(V(400, -100, 0), marker.transform.position);
		// 4 lies outside 1 to 3, so the marker must stay where it was.
		marker.GetComponent<LevelSelector>().selectedLevel = 4;
		Host.Frame(0.02f);
		Assert.Equal(V(400, -100, 0), marker.transform.position);
		marker.SendMessage("Setleve1");
		marker.SendMessage("StartLevel");
		Host.Run(0.04f);
		Assert.Equal("1", PlayerPrefs.GetString("CurrentLevel"));
		// Index 3 is scene "1", so its Nick must now exist.
		Assert.Equal(3, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("Nick"));
	}

	[Fact]
	public void Job25_ContinueBringsUpMainMenu () {
		Scenes();
		Application.LoadLevel("LevelComplete");
		Host.Frame(0.02f);
		GameObject.Find("continue").SendMessage("Continue");
		Host.Run(0.04f);
		Assert.Equal("MainMenu", PlayerPrefs.GetString("CurrentLevel"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void Job26_PauseMenuFreezesSwapsButtonsRestartsAndQuits () {
		Scenes();
		Application.LoadLevel("LevelComplete");
		Host.Frame(0.02f);
		PauseMenu menu = Obj("pause", V(0, 0, 0)).AddComponent<PauseMenu>();
		// Each public GameObject field gets its own object named after the field, so the asserts
		// can read which ones are shown.
		foreach (System.Reflection.FieldInfo f in typeof(PauseMenu).GetFields())
			if (f.FieldType == typeof(GameObject)) f.SetValue(menu, Obj(f.Name, V(0, 0, 0)));
		// Host clears keys at the end of each frame, so "p" counts as pressed for that one frame
		// only.
		Host.keys.Add("p");
		Host.Frame(0.02f);
		Assert.True(menu.paused && menu.pauseImg.active && !menu.btnPause.active && menu.panel.active);
		Assert.Equal(0, Time.timeScale);
		Host.keys.Add("p");
		Host.Frame(0.02f);
		Assert.True(!menu.paused && !menu.pauseImg.active && menu.btnPause.active);
		Assert.Equal(1, Time.timeScale);
		menu.gameObject.SendMessage("Pause");
		Assert.True(menu.panel.active && !menu.jump.active && !menu.hit.active && !menu.ap.active && menu.txtPaused.active);
		Assert.Equal(0, Time.timeScale);
		menu.gameObject.SendMessage("Unpause");
		Assert.True(!menu.panel.active && menu.jump.active && menu.hit.active && menu.ap.active && !menu.txtPaused.active);
		Assert.Equal(1, Time.timeScale);
		// Restart must reload index 4, the scene loaded at the time, reset timeScale to 1 and
		// empty the scene, the pause object with it.
		Time.timeScale = 0;
		menu.gameObject.SendMessage("Restart");
		Host.Frame(0.02f);
		Assert.Equal(4, Application.loadedLevel);
		Assert.Null(GameObject.Find("pause"));
		Assert.Equal(1, Time.timeScale);
		Time.timeScale = 0;
		// Quit must load index 0 and reset timeScale as well.
		menu.Quit();
		Host.Frame(0.02f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Job27_CampaignButtonOpensItsPage () {
		// The stub's OpenURL prints the address to Console, so output is captured, and the old
		// writer is put back before the assert.
		System.IO.TextWriter console = System.Console.Out;
		System.IO.StringWriter output = new System.IO.StringWriter();
		System.Console.SetOut(output);
		Obj("campaign", V(0, 0, 0)).AddComponent<indiegogo>().gameObject.SendMessage("openIG");
		System.Console.SetOut(console);
		Assert.Contains("/scripts/campaign.html", output.ToString());
	}

	[Fact]
	public void Job28_FootstepsIceInSceneSixElseGrass () {
		Scenes();
		// Appending scene "1" twice puts it at indices 5 and 6, so the level can load as index 6.
		Host.scenes.Add(Host.scenes[3]);
		Host.scenes.Add(Host.scenes[3]);
		// footStep is a private field of gravity, so it is read by reflection.
		System.Reflection.FieldInfo footStep = typeof(gravity).GetField("footStep", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		foreach (int level in new[] { 3, 6 }) {
			Application.LoadLevel(level);
			// The scene is built at the end of this frame, so gravity's Start runs only in the
			// next one, after the clips are set.
			Host.Frame(0.02f);
			gravity g = GameObject.Find("Nick").GetComponent<gravity>();
			g.grassFootStep = new AudioClip();
			g.iceFootStep = new AudioClip();
			Host.Frame(0.02f);
			// Index 6 must give ice steps at volume range 0.1, and index 3 grass at 0.8.
			Assert.Equal(level == 6 ? 0.1f : 0.8f, g.volRange);
			Assert.Same(level == 6 ? g.iceFootStep : g.grassFootStep, footStep.GetValue(g));
		}
	}
}
