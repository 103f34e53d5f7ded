using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start: it does the engine's part. It gives the stand-in the build's scene list, builds each
/// scene with just the objects its scripts look up, and plays from the main menu as a user would,
/// pressing buttons by SendMessage and walking Nick with the axes.
/// </summary>
public static class Game {

	public static GameObject Obj (string name, Vector3 position, string tag = "Untagged") {
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = position;
		return o;
	}

	public static GameObject Box (GameObject o, Vector3 size, bool isTrigger = true) {
		Collider c = o.AddComponent<Collider>();
		c.size = size;
		c.isTrigger = isTrigger;
		return o;
	}

	// Nick with his scripts and prefabs, 2 tall with his feet at his position, on Environment
	// ground whose top is y = 0 from x = -500 to 500.
	public static GameObject Nick (Vector3 position) {
		Box(Obj("ground", new Vector3(0, -0.5f, 0), "Environment"), new Vector3(1000, 1, 1000), false);
		GameObject nick = Obj("Nick", position, "Nick");
		CharacterController cc = nick.AddComponent<CharacterController>();
		cc.size = new Vector3(1, 2, 1);
		cc.center = new Vector3(0, 1, 0);
		nick.AddComponent<Animation>();
		nick.AddComponent<AudioSource>();
		nick.AddComponent<gravity>().hitFire = Host.Prefab("hitFire");
		nick.AddComponent<DeathByFall>().player = nick.transform;
		nick.AddComponent<NickMove>();
		return nick;
	}

	// The build's scene list, index 0 first.
	public static void Scenes () {
		Scene("MainMenu", () => { Obj("menu", new Vector3(0, 0, 0)).AddComponent<MainMenu>(); Obj("campaign", new Vector3(0, 0, 0)).AddComponent<indiegogo>(); });
		Scene("LevelSelector", () => {
			for (int i = 1; i <= 3; i++) Obj("l" + i, new Vector3(200 * i, 0, 0));
			Obj("marker", new Vector3(0, 0, 0)).AddComponent<LevelSelector>();
		});
		Scene("LoadScreen", () => Obj("loader", new Vector3(0, 0, 0)).AddComponent<SwitchLevel>());
		Scene("1", () => {
			GameObject nick = Nick(new Vector3(0, 0, 0));
			Obj("CamPivot", new Vector3(0, 0, 0)).AddComponent<CamPivot>().nick = nick.transform;
			FollowTransform cam = Obj("GameCamera", new Vector3(0, 0, 0)).AddComponent<FollowTransform>();
			cam.targetTransform = GameObject.Find("CamPivot").transform;
			cam.faceForward = true;
			Obj("FruitCount", new Vector3(0, 0, 0)).AddComponent<GUIText>().gameObject.AddComponent<FruitCount>();
			for (int z = 15; z <= 20; z += 5) {
				GameObject apple = Box(Obj("apple", new Vector3(0, 1, z)), new Vector3(1, 1, 1));
				apple.AddComponent<Rigidbody>();
				apple.AddComponent<AppleScript>();
			}
			Box(Obj("end", new Vector3(0, 1, 30)), new Vector3(10, 4, 1)).AddComponent<LevelComplete>();
		});
		Scene("LevelComplete", () => Obj("continue", new Vector3(0, 0, 0)).AddComponent<MenuContiue>());
	}

	static void Scene (string name, Action build) {
		Host.scenes.Add(new KeyValuePair<string, Action>(name, () => {
			Console.WriteLine("scene " + Application.loadedLevel + " loaded: " + name);
			build();
		}));
	}

	// A button sends its message to its target, then the game runs on.
	static void Press (string target, string message, float seconds) {
		GameObject.Find(target).SendMessage(message);
		Host.Run(seconds);
	}

	public static void Main () {
		Scenes();
		Application.LoadLevel(0);
		Host.Frame(0.02f);
		Press("menu", "GotoLevelSelector", 0.1f);
		Press("marker", "Setleve1", 0.1f);
		Console.WriteLine("level selected: " + GameObject.Find("marker").GetComponent<LevelSelector>().selectedLevel);
		Press("marker", "StartLevel", 0.1f);
		Host.axes["Vertical"] = 1;
		Host.Run(0.2f);
		GameObject nick = GameObject.Find("Nick");
		Press("Nick", "doJump", 0.5f);
		Console.WriteLine("jump: Nick at " + nick.transform.position);
		Host.Run(2.3f);
		Console.WriteLine("fruit count: " + GameObject.Find("FruitCount").GetComponent<FruitCount>().count);
		Console.WriteLine("level complete: " + nick.GetComponent<gravity>().level + ", fruits saved: " + PlayerPrefs.GetInt("AppleCount"));
		Host.Run(3.1f);
		Host.axes["Vertical"] = 0;
		Press("continue", "Continue", 0.1f);
		Console.WriteLine(Host.errors.Count + " errors");
	}
}
