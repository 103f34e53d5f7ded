using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, builds only the objects its scripts look up, and ends with
// no error from the host, such as a message that no script receives.
public abstract class Scene : IDisposable {
	protected Scene () { Host.Reset(); }

	public void Dispose () { Assert.Empty(Host.errors); }

	protected static Vector3 V (float x, float y, float z) { return new Vector3(x, y, z); }

	protected static GameObject Obj (string name, Vector3 position, string tag = "Untagged") {
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = position;
		return o;
	}

	protected static GameObject Box (GameObject o, bool isTrigger = true) {
		o.AddComponent<Collider>().isTrigger = isTrigger;
		return o;
	}

	protected static int Count (string name) { return Host.objects.FindAll(o => o.name == name).Count; }

	// Scenes by name, index 0 first; the load screen holds SwitchLevel, the others stay empty.
	protected static void Scenes (params string[] names) {
		foreach (string name in names)
			Host.scenes.Add(new System.Collections.Generic.KeyValuePair<string, Action>(name,
				() => { if (name == "LoadScreen") Obj("switch", V(0, 0, 0)).AddComponent<SwitchLevel>(); }));
	}

	// Nick as the game has him, 2 tall with his feet at his position, on Environment ground whose
	// top is y = 0 from x = -500 to 500.
	protected static GameObject Nick (Vector3 position) {
		Box(Obj("ground", V(0, -0.5f, 0), "Environment"), false).GetComponent<Collider>().size = V(1000, 1, 1000);
		GameObject nick = Obj("Nick", position, "Nick");
		CharacterController cc = nick.AddComponent<CharacterController>();
		cc.size = V(1, 2, 1);
		cc.center = V(0, 1, 0);
		nick.AddComponent<Animation>();
		nick.AddComponent<AudioSource>();
		nick.AddComponent<gravity>().hitFire = Host.Prefab("hitFire");
		nick.AddComponent<DeathByFall>().player = nick.transform;
		nick.AddComponent<NickMove>();
		return nick;
	}
}
