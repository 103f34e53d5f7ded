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
		Host.Run(0.5f);
		Assert.Equal(1, count.count);
		Assert.Equal("1", count.guiText.text);
		Assert.True(apple.transform.position.y > 1);
		Host.Run(5);
		Assert.Null(GameObject.Find("apple"));
	}

	[Fact]
	public void Job05_DeathStopsNickThenRespawnsAtCheckpointOrStart () {
		GameObject nick = Nick(V(0, 0, 0));
		Host.Frame(0.02f);
		nick.transform.position = V(20, 0, 0);
		Host.axes["Vertical"] = 1;
		nick.SendMessage("DeathByFall");
		Host.Run(0.5f);
		Assert.True(nick.GetComponent<Animation>().IsPlaying("Death"));
		Assert.Equal(V(20, 0, 0), nick.transform.position);
		Host.axes["Vertical"] = 0;
		Host.Run(0.52f);
		Assert.Equal(V(0, 0, 0), nick.transform.position);
		Assert.False(nick.GetComponent<NickMove>().stopped);
		nick.transform.position = V(7, 0, 0);
		nick.SendMessage("Checkpoint");
		nick.transform.position = V(20, 0, 0);
		nick.SendMessage("DeathByFall");
		Host.Run(1.02f);
		Assert.Equal(V(7, 0, 0), nick.transform.position);
	}

	[Fact]
	public void Job09_JumpGoesUpThenDownAndWaitsForLanding () {
		GameObject nick = Nick(V(0, 0, 0));
		gravity g = nick.GetComponent<gravity>();
		Host.Frame(0.02f);
		nick.SendMessage("doJump");
		nick.SendMessage("doJump");
		Assert.Equal(30, g.ab);
		Host.Run(0.5f);
		Assert.Equal(15, nick.transform.position.y, 1);
		Assert.Equal(-50, g.ab);
		nick.SendMessage("doJump");
		Assert.False(g.jump);
		Host.Run(0.4f);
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
		Assert.Equal(V(0, 0, 10), nick.transform.position);
		Host.axes["Vertical"] = 0;
		Host.axes["Horizontal"] = 1;
		Host.Run(1);
		Assert.Equal(V(1, 0, 0), nick.transform.forward);
		Host.axes["Vertical"] = 1;
		nick.SendMessage("StopMove");
		Host.Run(1);
		Assert.Equal(V(0, 0, 10), nick.transform.position);
	}

	[Fact]
	public void Job13_StopZoneHaltsCameraTurnAndLetsPivotFollowHeight () {
		GameObject nick = Nick(V(0, 0, 0));
		Obj("CamPivot", V(0, 0, 0)).AddComponent<CamPivot>().nick = nick.transform;
		FollowTransform cam = Obj("GameCamera", V(0, 0, 0)).AddComponent<FollowTransform>();
		cam.targetTransform = GameObject.Find("CamPivot").transform;
		cam.faceForward = true;
		Box(Obj("zone", V(0, 1, 0)), V(1, 40, 1)).AddComponent<StopRotation>();
		Host.Frame(0.02f);
		Assert.False(cam.faceForward);
		nick.SendMessage("doJump");
		Host.Run(0.5f);
		Assert.Equal(nick.transform.position.y + 16, cam.transform.position.y);
		nick.transform.position = V(50, 0, 0);
		Host.Frame(0.02f);
		Assert.True(cam.faceForward);
		Assert.False(GameObject.Find("CamPivot").GetComponent<CamPivot>().jumper);
	}

	[Fact]
	public void Job21_LevelCompleteSavesFruitsAndShowsLoadScreen () {
		Scenes();
		GameObject nick = Nick(V(0, 0, 0));
		Obj("FruitCount", V(0, 0, 0)).AddComponent<FruitCount>().count = 2;
		Box(Obj("end", V(0, 1, 0)), V(1, 1, 1)).AddComponent<LevelComplete>();
		Host.Run(1);
		Assert.Equal(2, PlayerPrefs.GetInt("AppleCount"));
		Assert.True(nick.GetComponent<Animation>().IsPlaying("Level"));
		Assert.True(nick.transform.position.y > 20);
		Host.Run(2.02f);
		Assert.Equal("LevelComplete", PlayerPrefs.GetString("CurrentLevel"));
		Assert.Equal(2, Application.loadedLevel);
	}
}
