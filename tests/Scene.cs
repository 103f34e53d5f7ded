using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and builds only the objects its scripts look up.
public abstract class Scene {
	protected Scene () { Host.Reset(); }

	protected static GameObject Obj (string name, Vector3 position, string tag = "Untagged") {
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = position;
		return o;
	}

	// Nick as the game has him: scripts, prefabs, a controller 2 tall with his feet at his position.
	protected static GameObject Nick (Vector3 position) {
		GameObject nick = Obj("Nick", position, "Nick");
		CharacterController cc = nick.AddComponent<CharacterController>();
		cc.size = new Vector3(1, 2, 1);
		cc.center = new Vector3(0, 1, 0);
		nick.AddComponent<Animation>();
		nick.AddComponent<AudioSource>();
		gravity g = nick.AddComponent<gravity>();
		g.hitFire = Host.Prefab("hitFire");
		return nick;
	}
}
