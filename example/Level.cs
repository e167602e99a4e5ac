using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UI = UnityEngine.UI;

/// <summary>
/// Builds the level as the engine's editor would hold it: the objects the scripts need, their
/// field values, and blank placeholder art named after the fields that hold it.
/// </summary>
public static class Level {
	/// <summary>
	/// Seconds that every placeholder sound lasts.
	/// </summary>
	public const float clipLength = 3;

	static List<GameObject> made;

	public static void Build () {
		// A fresh list on each build, the rebuild on a level load included, so Art touches only
		// this build's objects.
		made = new List<GameObject>();

		GameObject block = Make("Block01", null, 0, 0, 0);
		Transform b = block.transform;
		// Make takes world coordinates, so (0, 0, 54) is the player's place in the world whatever
		// Block01 holds.
		GameObject player = Make("Player", b, 0, 0, 54);
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		Box(player, false, 1, 2, 1);
		// A second, narrower box for the feet: the landlady ignores only the first.
		Box(player, false, 0.5f, 2.5f, 0.5f);
		Clips(player, "idle", "run", "jump", "climb", "hang", "hit", "spray");
		CreateACharacter look = player.AddComponent<CreateACharacter>();
		// Material names run one above these indices: hoodColor 2 and bandanaColor 3 show as
		// color3 and color4 in the tests.
		look.hoodColor = 2;
		look.bandana = true;
		look.bandanaColor = 3;
		GuyController guy = player.AddComponent<GuyController>();
		// Hair and hood meshes are named after bool fields of their scripts; see Parts.
		Parts<Skin, Hair, Hat, Hood, Body, Bandana, Artist, Cop>(player.transform);

		Make("Corner1", b, 76, 0, 54);
		Make("Corner2", b, -35, 0, 54);
		Make("Corner3", b, -35, 0, -14);
		Make("Corner4", b, 75, 0, -14);
		// A unit box under this scale makes the floor span x -45 to 85 and z -25 to 65, with its
		// top at y -0.5.
		Scaled(Make("Floor", b, 20, -1, 20), 130, 1, 90).tag = "Floor";
		// Spans y 0 to 12 and z 58 to 60, behind the line z 54 that the player stands on.
		Scaled(Make("Wall", b, 20, 6, 59), 115, 12, 2);
		// Spans z 55 to 85 with its top at y 14, the height the climb test checks for.
		Scaled(Make("Roof", b, 20, 13.5f, 70), 115, 1, 30).tag = "Roof";
		GameObject pipe = Make("PipeBottom", b, 30, 5, 54);
		pipe.tag = "Pipe";
		// A trigger from y 0 to 10 at x 30, where the climb test places the player.
		Box(pipe, true, 3, 10, 2);
		guy.pipeTrigger = pipe.transform;
		Box(Make("PipeTop", b, 30, 15, 66), true, 3, 2, 3).tag = "PipeTop";
		Box(Make("Edge", b, 50, 14.5f, 66), true, 2, 2, 2).tag = "Edge";

		block.AddComponent<Corner>();
		HateSystem hate = block.AddComponent<HateSystem>();
		hate.player = player;
		hate.block = b;
		// Spot1 and the Target share (-20, 0, 54), where the painting tests stand the player.
		hate.spot1 = MakeSpot(1, b, -20, 0, 54).transform;
		hate.spot2 = MakeSpot(2, b, 60, 0, -14).transform;
		hate.spot3 = MakeSpot(3, b, -34, 0, 20).transform;
		hate.spot4 = MakeSpot(4, b, 75, 0, 20).transform;
		hate.buff = Prefab(Make("Buff", null, 0, 0, 0));
		hate.buff.AddComponent<Renderer>();

		Target target = Make("Target", b, -20, 0, 54).AddComponent<Target>();
		target.gameObject.AddComponent<SpriteRenderer>();
		target.guy = player.transform;

		GameObject duffle = Make("Duffle", b, 8, 0, 54);
		duffle.AddComponent<Renderer>();
		Duffle bag = duffle.AddComponent<Duffle>();
		bag.player = player.transform;
		bag.block = b;
		// Indices 0 to 5 are red, yellow, green, blue, white and black; colour 2 is the green the
		// bag test expects.
		duffle.AddComponent<SprayCan>().colors = new Color[] {
			new Color(1, 0, 0), new Color(1, 1, 0), new Color(0, 1, 0), new Color(0, 0, 1), new Color(1, 1, 1), new Color(0, 0, 0) };
		hate.duffle = duffle;
		GameObject sprite = Make("Bag", duffle.transform, 8, 0, 54);
		sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<Pallete>().guy = player.transform;

		GameObject dona = Make("LandLady01", b, 40, 0, 49);
		dona.AddComponent<Rigidbody>();
		Box(dona, false, 1, 2, 1);
		Clips(dona, "idle", "walk", "wave", "hit");
		dona.AddComponent<DonaController>();
		dona.AddComponent<DCreateACharacter>();
		dona.AddComponent<DCAC>();
		Part<DSkin>("Skin", dona.transform);

		Make("station02", b, 75, 0, -20);
		// The train stands where the rival's lap turns from face 2 to face 3.
		Clips(Make("Train", b, 61, 0, -14), "depart").gameObject.AddComponent<Station>();

		GameObject hater = Make("Hater", b, -30, 0, 20);
		hater.tag = "Hater";
		hater.AddComponent<Rigidbody>();
		Box(hater, false, 2.83f, 3.35f, 2.83f);
		Clips(hater, "idle", "run", "jump", "hit", "spray");
		hater.AddComponent<HaterController>();
		hater.AddComponent<HCreateACharacter>();
		hater.AddComponent<HCAC>();
		Parts<HSkin, HHair, HHat, HHood, HBody, HBandana, HArtist, HCop>(hater.transform);
		hate.hater = hater;

		// The tests find the spawned cars as Block01/Cops/CopCar02(Clone).
		CopSpawner spawner = Make("Cops", b, 0, 0, 0).AddComponent<CopSpawner>();
		spawner.Player = player.transform;
		spawner.Cops = CopCar();

		GameObject hud = Make("HUD", null, 0, 0, 0);
		Transform h = hud.transform;
		// Points and Score are texts; every other Ui part gets an image.
		Ui<Points>("Points", h, true);
		Stars stars = Ui<Stars>("Stars", h);
		stars.outline = Make("Outline", stars.transform, 0, 0, 0);
		stars.outline.AddComponent<UI.Image>();
		Timer timer = Ui<Timer>("Timer", h);
		timer.player = player.transform;
		timer.dona = dona.transform;
		Ui<Police>("Police", h).bar = true;
		Pressure pressure = Ui<Pressure>("Pressure", h);
		pressure.bar = true;
		pressure.gameObject.AddComponent<PressureFollow>();
		Ui<Stamina>("Stamina", h).bar = true;
		Ui<Overlays>("Overlay", h);
		Ui<Blackbook>("Blackbook", h);
		// Next and Prev are Blackbook scripts told apart only by their flags.
		Ui<Blackbook>("Next", h).next = true;
		Ui<Blackbook>("Prev", h).prev = true;
		Ui<Danger>("Danger", h);
		CarOffset alarm = Make("Alarm", h, 0, 0, 0).AddComponent<CarOffset>();
		alarm.car = Make("AlarmCar", alarm.transform, 0, 0, 0);
		alarm.car.AddComponent<UI.Image>();
		Ui<Lights>("AlarmLights", alarm.car.transform);
		Ui<StarGrow>("ScoreStar", Ui<Score>("Score", h, true).transform);
		GameObject star = Prefab(Make("Star", null, 0, 0, 0));
		star.AddComponent<UI.Image>();
		star.AddComponent<StarFly>();
		Make("Pending", h, 800, 100, 0).AddComponent<Pending>().star = star;
		Teach teach = Make("Teach", h, 0, 0, 0).AddComponent<Teach>();
		// Each hint's text is its own name, so show prints it.
		teach.click = Hint("ClickHint", teach.transform);
		teach.danger = Hint("DangerHint", teach.transform);
		teach.fill = Hint("FillHint", teach.transform);
		teach.advance = Hint("AdvanceHint", teach.transform);

		GameObject camera = Make("Camera", null, 0, 5, 30);
		camera.tag = "MainCamera";
		CameraSwitch cameras = camera.AddComponent<CameraSwitch>();
		cameras.camera = camera.AddComponent<Camera>();
		GameObject sprayCam = Make("SprayCam", player.transform, 0, 1, 44);
		sprayCam.tag = "MainCamera";
		cameras.spray = sprayCam.AddComponent<Camera>();
		GameObject can = Make("Can", sprayCam.transform, 0, 1, 49);
		can.AddComponent<Renderer>();
		Sound(can, "shake");
		Can canScript = can.AddComponent<Can>();
		canScript.cap = Make("Cap", can.transform, 0, 1.5f, 49);
		canScript.cap.AddComponent<Renderer>();
		GameObject nozzle = Make("Nozzle", can.transform, 0, 1.5f, 49);
		Sound(nozzle, "spray");
		nozzle.AddComponent<Spray>().spray = nozzle.AddComponent<ParticleSystem>();
		GameObject cursor = Make("Cursor", sprayCam.transform, 0, 1, 54);
		cursor.AddComponent<Renderer>();
		can.AddComponent<BrushSize>().cursor = cursor.transform;
		GameObject brush = Make("Brush", sprayCam.transform, 0, 1, 54);
		brush.AddComponent<Renderer>();
		Box(brush, true, 1, 1, 1);
		brush.AddComponent<MouseMode>().canTarget = can.transform;
		GameObject bagCam = Make("BagCam", null, 8, 3, 44);
		cameras.duffle = bagCam.AddComponent<Camera>();
		// Six swatches in two rows of three; the rows and columns wrap round.
		for (int i = 0; i < 6; i++) {
			// Swatch i sits in column i % 3 and row i / 3: swatch 4 is at x 8, y 4.
			CanColor swatch = Make("Swatch" + i, bagCam.transform, 6 + i % 3 * 2, 2 + i / 3 * 2, 50).AddComponent<CanColor>();
			swatch.gameObject.AddComponent<Renderer>();
			swatch.current = i;
			// With two rows, up and down both lead to the other row: 1 goes to 4, and 4 to 1.
			swatch.up = (i + 3) % 6;
			swatch.down = (i + 3) % 6;
			// Left and right wrap within the row: swatch 3 has left 5 and right 4, swatch 0 has
			// left 2 and right 1.
			swatch.left = i / 3 * 3 + (i + 2) % 3;
			swatch.right = i / 3 * 3 + (i + 1) % 3;
		}

		GameObject creator = Make("Creator", null, 0, 2, 46);
		CreatePlayer create = creator.AddComponent<CreatePlayer>();
		create.thisOne = creator.AddComponent<Camera>();
		create.CACS = Make("CACS", null, 0, 0, 0);
		for (int i = 0; i < 5; i++) {
			// Types and colours are numbered 0 to 4.
			Type type = Ui<Type>("Type" + i, create.CACS.transform);
			type.type = i;
			// Ui without text added an Image, which this picks up.
			type.sprite = type.GetComponent<UI.Image>();
			ColorSelect color = Ui<ColorSelect>("Color" + i, create.CACS.transform);
			color.color = i;
			color.sprite = color.GetComponent<UI.Image>();
		}
		Ui<StartSelect>("Start", create.CACS.transform);
		create.hud = hud;
		create.dona = dona;
		create.camera = camera;
		create.bagCam = bagCam;
		create.sprayCam = sprayCam;
		create.duffle = duffle;

		GameObject music = Make("Music", null, 0, 0, 0);
		music.AddComponent<AudioSource>();
		music.AddComponent<RandomSong>();
		GameObject ambience = Make("Ambience", null, 0, 0, 0);
		Sound(ambience, "ambience");
		ambience.AddComponent<Audio>();

		// Art runs last, so every script has been added and every field set before it fills what
		// is still empty.
		foreach (GameObject g in made) {
			Art(g);
		}
	}

	/// <summary>
	/// The car that CopSpawner copies, with its two lights and the cop it lets out.
	/// </summary>
	static GameObject CopCar () {
		GameObject car = Prefab(Make("CopCar02", null, 0, 0, 0));
		car.tag = "Car";
		// Tall, so that it reaches from the street the car stands in up to the pavement.
		Box(car, false, 12, 14, 12);
		Sound(car, "siren");
		Clips(car, "arrive", "depart");
		CopCar copCar = car.AddComponent<CopCar>();
		copCar.position1 = Make("Pos1", car.transform, 2, 6.13f, 0).transform;
		copCar.position2 = Make("Pos2", car.transform, -2, 6.13f, 0).transform;
		for (int i = 0; i < 2; i++) {
			// i 0 gives the red siren at x -1, i 1 the blue one at x 1.
			GameObject siren = Make(i == 0 ? "SirenRed" : "SirenBlue", car.transform, i * 2 - 1, 2, 0);
			siren.AddComponent<Light>();
			Sirens lights = siren.AddComponent<Sirens>();
			lights.redSide = i == 0;
			// The flare gets the same world point as its siren.
			lights.flare = Make("Flare", siren.transform, i * 2 - 1, 2, 0);
			lights.flare.AddComponent<Renderer>();
		}

		GameObject cop = Prefab(Make("Cop", null, 0, 0, 0));
		cop.tag = "Cop";
		cop.AddComponent<Rigidbody>();
		Box(cop, false, 1, 2, 1);
		Clips(cop, "idle", "run");
		CopController officer = cop.AddComponent<CopController>();
		officer.head = Make("Head", cop.transform, 0, 0, 0).AddComponent<Renderer>();
		officer.LHand = Make("LHand", cop.transform, 0, 0, 0).AddComponent<Renderer>();
		officer.RHand = Make("RHand", cop.transform, 0, 0, 0).AddComponent<Renderer>();
		officer.shortHair = Make("ShortHair", cop.transform, 0, 0, 0).AddComponent<Renderer>();
		officer.longHair = Make("LongHair", cop.transform, 0, 0, 0).AddComponent<Renderer>();
		copCar.cop = cop;
		return car;
	}

	/// <summary>
	/// The body parts of a character, one object a mesh, each with its renderer.
	/// </summary>
	static void Parts<TSkin, THair, THat, THood, TBody, TBandana, TArtist, TCop> (Transform owner)
		where TSkin : MonoBehaviour, new() where THair : MonoBehaviour, new() where THat : MonoBehaviour, new()
		where THood : MonoBehaviour, new() where TBody : MonoBehaviour, new() where TBandana : MonoBehaviour, new()
		where TArtist : MonoBehaviour, new() where TCop : MonoBehaviour, new() {
		Part<TSkin>("Skin", owner);
		foreach (string mesh in new[] { "shortHair", "longHair", "hairHood" }) {
			// Flag sets the script's bool field that has the mesh's name, e.g. shortHair.
			Flag(Part<THair>(mesh, owner), mesh);
		}
		Part<THat>("Hat", owner);
		foreach (string mesh in new[] { "regularHood", "hoodHat", "longhairHood", "longhairHatHood", "hoodDown" }) {
			Flag(Part<THood>(mesh, owner), mesh);
		}
		Part<TBody>("Body", owner);
		Part<TBandana>("Bandana", owner);
		Part<TArtist>("Artist", owner);
		Part<TCop>("Cop", owner);
	}

	static T Part<T> (string name, Transform owner) where T : MonoBehaviour, new() {
		// Each part sits at its owner's world position.
		GameObject part = Make(name, owner, owner.position.x, owner.position.y, owner.position.z);
		part.AddComponent<Renderer>();
		return part.AddComponent<T>();
	}

	static void Flag (MonoBehaviour part, string field) {
		// The field must be public and named exactly as the mesh; otherwise GetField gives null
		// and SetValue throws a NullReferenceException.
		part.GetType().GetField(field).SetValue(part, true);
	}

	static GameObject Make (string name, Transform parent, float x, float y, float z) {
		GameObject g = new GameObject(name);
		// The parent is set before the position, and position is in world space, so the given
		// coordinates are world ones.
		g.transform.parent = parent;
		g.transform.position = new Vector3(x, y, z);
		made.Add(g);
		return g;
	}

	static GameObject Prefab (GameObject g) { return Engine.Prefab(g); }

	/// <summary>
	/// An interface part: an image, or a text, with its script.
	/// </summary>
	static T Ui<T> (string name, Transform parent, bool text = false) where T : MonoBehaviour, new() {
		GameObject g = Make(name, parent, 0, 0, 0);
		if (text) {
			g.AddComponent<UI.Text>();
		} else {
			g.AddComponent<UI.Image>();
		}
		// The Image or Text is added before the script T.
		return g.AddComponent<T>();
	}

	static GameObject Hint (string name, Transform parent) {
		GameObject g = Make(name, parent, 0, 0, 0);
		g.AddComponent<UI.Text>().text = name;
		return g;
	}

	static GameObject MakeSpot (int number, Transform parent, float x, float y, float z) {
		GameObject g = Make("Spot" + number, parent, x, y, z);
		Box(g, true, 6, 4, 4);
		g.AddComponent<Spot>().number = number;
		return g;
	}

	static BoxCollider Box (GameObject g, bool trigger, float x, float y, float z) {
		BoxCollider box = g.AddComponent<BoxCollider>();
		box.isTrigger = trigger;
		box.size = new Vector3(x, y, z);
		return box;
	}

	static GameObject Scaled (GameObject g, float x, float y, float z) {
		g.transform.localScale = new Vector3(x, y, z);
		// A unit collider, so its size follows the object's scale.
		Box(g, false, 1, 1, 1);
		return g;
	}

	static Animation Clips (GameObject g, params string[] names) {
		Animation animation = g.AddComponent<Animation>();
		foreach (string name in names) {
			animation.AddClip(name);
		}
		return animation;
	}

	static void Sound (GameObject g, string clip) {
		g.AddComponent<AudioSource>().clip = new AudioClip(clip, clipLength);
	}

	/// <summary>
	/// Fills each empty material, sprite and sound field of the object's scripts with a blank
	/// placeholder named after the field.
	/// </summary>
	static void Art (GameObject g) {
		foreach (MonoBehaviour script in g.GetComponents<MonoBehaviour>()) {
			// GetFields with no flags lists public fields, static ones included, so a static field
			// is filled by the first script that finds it null.
			foreach (FieldInfo f in script.GetType().GetFields()) {
				// Fields that Build already set are kept.
				if (f.GetValue(script) != null) {
					continue;
				}
				if (f.FieldType == typeof(Material)) {
					// Named after the field: a null Material field color3 gets a Material named
					// color3.
					f.SetValue(script, new Material(f.Name));
				} else if (f.FieldType == typeof(Sprite)) {
					f.SetValue(script, new Sprite(f.Name));
				} else if (f.FieldType == typeof(AudioClip)) {
					f.SetValue(script, new AudioClip(f.Name, clipLength));
				}
			}
		}
	}
}
