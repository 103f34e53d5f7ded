using UnityEngine;
using Xunit;

public class JobTests : Scene {
	[Fact]
	public void Job10_AttackLastsHalfASecond () {
		gravity g = Nick(new Vector3(0, 0, 0)).GetComponent<gravity>();
		Host.Frame(0.02f);
		GameObject.Find("Nick").SendMessage("doHit");
		Assert.True(g.hit);
		Assert.Equal(g.transform.position + new Vector3(0, 2, 0), GameObject.Find("hitFire(Clone)").transform.position);
		Host.Run(0.5f);
		Assert.False(g.hit);
		Assert.Null(GameObject.Find("hitFire(Clone)"));
	}
}
