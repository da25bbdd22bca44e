// The start: a console host that plays the engine's part over the stand-in in stubs/. It builds each
// scene in code, delivers Start, Update and collisions to the scripts, and takes one command a line.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Keeps the name of the scene it built and compares it with Application.loadedLevelName after each
/// frame to notice a scene a script asked for.
/// </summary>
public class Host {
	public string scene;

	public static void Main() {
		Host host = new Host();
		// ReadLine returns null at the end of input, which ends the loop; each line is one
		// command.
		for (string line; (line = Console.ReadLine()) != null; )
			host.Run(line);
	}

	public Host() {
		// A fixed step, so "frames 60" is one simulated second for any script that scales by
		// deltaTime.
		Time.deltaTime = 1 / 60f;
		// Load destroys every live object first, so each new Host starts from a fresh intro even
		// though the object list is static.
		Load("intro");
	}

	public static GameObject Newest(string name) {
		// Objects are listed in creation order, so this picks the most recent one of that name,
		// such as the latest clone; null if none.
		return Live().LastOrDefault(g => g.name == name);
	}

	static GameObject[] Live() {
		// FindObjectsOfType also returns components, so the GameObject filter is what keeps the
		// Cast from failing. The array is a snapshot, so callers may create or destroy objects
		// while looping.
		return UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().ToArray();
	}

	public void Run(string line) {
		// At most two parts, so the argument keeps its inner spaces, as in "Strada
		// Macabra(Clone)".
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		if (words[0] == "press") {
			Press(rest);
		} else if (words[0] == "touch") {
			Touch(rest);
		} else if (words[0] == "frames" && int.TryParse(rest, out int count) && count >= 0) {
			for (int i = 0; i < count; i++)
				Frame(Update);
		} else if (line.Trim() == "show") {
			Show();
		} else {
			Console.WriteLine("unknown command: " + line);
		}
	}

	void Press(string name) {
		// A case-insensitive match, so "escape" finds Escape. None is excluded, so it cannot be
		// pressed.
		string key = Enum.GetNames<KeyCode>().FirstOrDefault(k => k != "None" && k.Equals(name, StringComparison.OrdinalIgnoreCase));
		if (key == null) {
			Console.WriteLine("unknown key: " + name);
			return;
		}
		Input.pressed = Enum.Parse<KeyCode>(key);
		Frame(Update);
		// The key is cleared after the frame, so GetKeyDown reports it in that one frame only.
		Input.pressed = KeyCode.None;
	}

	// One frame; a scene asked for in it is loaded at its end.
	void Frame(Action act) {
		act();
		// Checked only after the whole frame, so every script gets its call before the old scene
		// is destroyed.
		if (Application.loadedLevelName != scene)
			Load(Application.loadedLevelName);
	}

	static void Update() {
		// The snapshot is taken once, so objects spawned during this pass get no Update until the
		// next frame.
		foreach (GameObject g in Live())
			g.SendMessage("Update");
	}

	// "touch NAME": the player moves onto NAME; "touch A NAME": A does.
	void Touch(string names) {
		// The whole argument is tried first as a target for the player. If nothing has that name,
		// each space is tried as a split. For "destroyer Strada0(Clone)", the first split gives
		// mover destroyer and target Strada0(Clone).
		GameObject mover = Newest("player"), target = Newest(names);
		for (int i = names.IndexOf(' '); target == null && i > 0; i = names.IndexOf(' ', i + 1)) {
			mover = Newest(names.Substring(0, i));
			target = mover == null ? null : Newest(names.Substring(i + 1));
		}
		if (mover == null || target == null) {
			Console.WriteLine("nothing to touch: " + names);
			return;
		}
		Frame(() => {
			// The move comes before the messages, so each handler sees both objects at the same
			// position. A player1 mover also brings the object tagged Player along.
			mover.transform.position = target.transform.position;
			GameObject prey = GameObject.FindWithTag("Player");
			if (mover.tag == "player1" && prey != null)
				prey.transform.position = mover.transform.position;
			// Each side gets Enter then Exit within this one frame, each handed the other object.
			mover.SendMessage("OnCollisionEnter", new Collision(target));
			target.SendMessage("OnCollisionEnter", new Collision(mover));
			mover.SendMessage("OnCollisionExit", new Collision(target));
			target.SendMessage("OnCollisionExit", new Collision(mover));
		});
	}

	void Show() {
		Console.WriteLine("scene " + scene + ", level " + script11.level + ", score " + script11.score);
		foreach (GameObject g in Live()) {
			Skybox sky = (Skybox)g.GetComponent(typeof(Skybox));
			Console.WriteLine(g.name + " [" + g.tag + "] " + g.transform.position
				+ (g.renderer == null ? "" : " renderer " + (g.renderer.enabled ? "on" : "off"))
				+ (g.audio == null ? "" : " audio " + (g.audio.enabled ? "on" : "off"))
				+ (sky == null ? "" : " skybox " + (sky.material == null ? "none" : sky.material.name)));
		}
	}

	// The old objects leave, the new scene's are built and get Start.
	void Load(string name) {
		foreach (GameObject g in Live())
			UnityEngine.Object.Destroy(g);
		// Setting both together keeps Frame from reloading the scene just built.
		scene = Application.loadedLevelName = name;
		Console.WriteLine("scene " + name);
		if (name == "intro") {
			startmenu menu = new GameObject("menu").AddComponent<startmenu>();
			menu.s = KeyCode.S;
			menu.c = KeyCode.C;
		}
		if (name == "infocredits") {
			creditmenu menu = new GameObject("credits").AddComponent<creditmenu>();
			menu.back = KeyCode.Escape;
			menu.ret = KeyCode.Return;
		}
		if (name == "scene2")
			BuildGame();
		// Start is sent only after every object is built, so a script's Start can find objects
		// created after it. AddComponent has already sent Awake.
		foreach (GameObject g in Live())
			g.SendMessage("Start");
	}

	static GameObject Make(string name, string tag = "Untagged") {
		return new GameObject(name) { tag = tag };
	}

	// scene2: the player on a first tile, the templates script11 spawns from, and the objects the scripts look up.
	static void BuildGame() {
		Make("tile", "terrain");
		GameObject player = Make("player", "player1");
		player.AddComponent<script11>();
		// The only object tagged Player, so it is the one Touch drags along with the player.
		Make("prey", "Player");
		foreach (string road in new[] { "Strada0", "Strada Macabra", "Stradapsichedelica", "Strada Toon" })
			Make(road, "terrain");
		Make("coins", "coin");
		Make("Toys", "toys").AddComponent<ChangeLevelScript>();
		Make("Strega", "strega").AddComponent<ChangeLevelScript>();
		Make("LSD", "lsd").AddComponent<ChangeLevelScript>();
		Make("tentacolo", "enemy").AddComponent<enemyscript>();
		foreach (string prop in new[] { "palazzoapunta", "PalazzoPianic4d", "Palazzi", "Cuore spezzato", "lapide3", "bracciozombie", "Fungo1", "Dadi" })
			Make(prop);
		Make("Box001").AddComponent<Renderer>();
		Make("Box002").AddComponent<Renderer>();
		GameObject camera = Make("Main Camera");
		camera.AddComponent<Skybox>();
		camera.AddComponent<follow2>().target = player.transform;
		Make("sound").AddComponent<AudioSource>();
		foreach (string music in new[] { "sound1", "sound2", "sound3" })
			Make(music).AddComponent<AudioSource>().enabled = false;
		Make("destroyer").AddComponent<OBJDestroyer>().target = player.transform;
		GameObject chaser = Make("chaser");
		// Placed behind and beside the player's start at the origin.
		chaser.transform.position = new Vector3(5, 0, -20);
		chaser.AddComponent<follow>();
	}
}
