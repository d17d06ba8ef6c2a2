// The start: does the engine's part for the game's scripts. It builds the menu (0) and the four tracks (1 day,
// 2 night, 3 rain, 4 snow) in code, as the game's build settings list them, and turns each typed line into a
// tap, a key or frames (commands in the README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Water;
using Object = UnityEngine.Object;

static class Program {
	/// <summary>
	/// Length of each stepped frame in seconds; typed seconds become whole frames, so wait 2 runs
	/// Math.Round(2 / (1f / 30)) = 60 frames and wait 0.01 rounds to 0 frames.
	/// </summary>
	const float frame = 1f / 30;
	/// <summary>
	/// Set by Track and null until a track is built; after a later scene load kills the car, the
	/// field still holds it, but it then tests false.
	/// </summary>
	static GameObject car;

	static void Main () {
		// Parsing typed numbers and printing floats in Show both follow the current culture, so
		// fixing it here keeps the decimal point a dot on every machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// A builder's place in this list is its build index, so LoadScene(0) calls Menu and
		// LoadScene(3) calls Track<FinishLine2>.
		SceneManager.buildSettings.AddRange (new Action[] { Menu, Track<FinishLine>, Track<FinishLine1>, Track<FinishLine2>, Track<FinishLine3> });
		// LoadScene only marks the scene: the first RunFrame builds the menu at its end, and the
		// second gives the new scripts Awake and Start before the first command is read.
		SceneManager.LoadScene (0);
		PlayerLoop.RunFrame (frame);
		PlayerLoop.RunFrame (frame);
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine ()) != null) {
			var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0)
				Run (words);
		}
	}

	/// <summary>
	/// Each command is followed by the frames it asks for, one by default, so even an unknown word
	/// advances time by one frame.
	/// </summary>
	static void Run (string[] c) {
		int frames = 1;
		Vector3 velocity = new Vector3 ();
		switch (c[0]) {
		case "tap":
			// The part before the dot is a type name looked up in the assembly holding MainMenu,
			// the part after it a method; a third word becomes the single int argument, so tap X.Y
			// 3 calls Y(3).
			var name = c[1].Split ('.');
			var type = typeof (MainMenu).Assembly.GetType (name[0]);
			// Only components on objects active in the hierarchy are found, so a script under a
			// hidden panel reports as not active; enabled is not checked.
			var script = type == null ? null : Object.FindObjectsOfType (type).FirstOrDefault ();
			if (script == null)
				Console.WriteLine ("no active " + name[0]);
			else
				type.GetMethod (name[1]).Invoke (script, c.Length > 2 ? new object[] { int.Parse (c[2]) } : null);
			break;
		case "click":
			// A missing object, one without a Button, or a disabled button all end here with no
			// output.
			var button = Find (c[1])?.GetComponent<Button> ();
			if (button != null && button.enabled)
				button.onClick.Invoke ();
			break;
		case "key":
			// The key is queued, and the next RunFrame moves it into the set that GetKeyUp reads,
			// so it counts as up for exactly that one frame.
			Input.ReleaseKey (Enum.Parse<KeyCode> (c[1]));
			break;
		case "enter":
			// With no physics to raise it, every script on the named object gets OnTriggerEnter
			// with the car's collider.
			Find (c[1])?.SendMessage ("OnTriggerEnter", car.GetComponent<Collider> ());
			break;
		case "drive":
			velocity = new Vector3 (float.Parse (c[1]), 0, float.Parse (c[2]));
			// Facing +z, the angle StuntDetect measures is the velocity's own: drive 5 10 moves at
			// about 11.18 per second at atan(5/10) ≈ 26.6°, which exceeds both minSpeed 5 and
			// minAngle 15, so it drifts; drive 0 10 does not.
			car.transform.rotation = Quaternion.identity;
			// For example, drive 0 10 1.5 runs round(1.5 × 30) = 45 frames.
			frames = (int)Math.Round (float.Parse (c[3]) / frame);
			break;
		case "wait":
			frames = (int)Math.Round (float.Parse (c[1]) / frame);
			break;
		case "show":
			Show ();
			break;
		default:
			Console.WriteLine ("unknown command " + c[0]);
			break;
		}
		for (int i = 0; i < frames && !PlayerLoop.quit; i++) {
			if (car)
				car.transform.position += velocity * (frame * Time.timeScale);
			PlayerLoop.RunFrame (frame);
		}
	}

	/// <summary>
	/// Built fresh on each use, in creation order, from objects that are active in the hierarchy
	/// and not destroyed.
	/// </summary>
	static IEnumerable<GameObject> Active => Object.FindObjectsOfType (typeof (GameObject)).Cast<GameObject> ();

	static GameObject Find (string name) => Active.FirstOrDefault (o => o.name == name);

	// The scene index, the time scale, and each active object with what can be seen of it.
	static void Show () {
		Console.WriteLine ("scene " + SceneManager.GetActiveScene ().buildIndex + ", timeScale " + Time.timeScale + (AudioListener.pause ? ", audio paused" : ""));
		foreach (var o in Active) {
			string s = o.name;
			// The origin and an unturned rotation (identity has w = 1) are left out to keep each
			// line short.
			if (o.transform.position.magnitude > 0)
				s += " at " + o.transform.position;
			if (o.transform.rotation.w < 1)
				s += " turned " + o.transform.rotation.eulerAngles;
			if (o.GetComponent<Text> () is Text text)
				s += " \"" + text.text + "\"";
			if (o.GetComponent<Slider> () is Slider slider)
				s += " value " + slider.value;
			if (o.GetComponent<Button> () is Button button && !button.enabled)
				s += " disabled";
			if (o.GetComponent<Animator> () is Animator animator)
				s += animator.enabled ? " animating" : " still";
			if (o.GetComponent<AudioSource> () is AudioSource audio && audio.mute)
				s += " muted";
			if (o.GetComponent<GridLayoutGroup> () is GridLayoutGroup grid)
				s += " spacing " + grid.spacing.y;
			if (o.GetComponent<Canvas> () is Canvas canvas)
				s += " order " + canvas.sortingOrder;
			// A material property that was never set prints as zero.
			if (o.GetComponent<Renderer> () is Renderer renderer)
				s += " waves " + renderer.sharedMaterial.GetVector ("_WaveOffset");
			if (o.GetComponent<ParticleEmitter> () is ParticleEmitter emitter)
				s += " particles " + emitter.particleCount;
			Console.WriteLine (s);
		}
	}

	// Adds the script, and points each of its public object fields at the shared object of that name, or else
	// at a new object named after the field with the component that the field needs.
	static T Script<T> (GameObject on, params (string field, GameObject obj)[] shared) where T : MonoBehaviour {
		var script = (on ?? new GameObject (typeof (T).Name)).AddComponent<T> ();
		foreach (var f in typeof (T).GetFields ().Where (f => f.FieldType == typeof (GameObject) || f.FieldType.IsSubclassOf (typeof (Component)))) {
			// With no match, FirstOrDefault gives the default tuple, whose obj is null, so a new
			// object named after the field is made; only names passed in link scripts to the same
			// object.
			var obj = shared.FirstOrDefault (s => s.field == f.Name).obj ?? new GameObject (f.Name);
			// For a Component field, an existing component of that type on the object is reused;
			// otherwise one is added.
			f.SetValue (script, f.FieldType == typeof (GameObject) ? obj : obj.GetComponent (f.FieldType) ?? obj.AddComponent (f.FieldType));
		}
		return script;
	}

	/// <summary>
	/// Objects already inactive or absent are skipped, and hiding a parent also removes its
	/// children from Active.
	/// </summary>
	static void Hide (params string[] names) {
		foreach (var o in Active.Where (o => names.Contains (o.name)))
			o.SetActive (false);
	}

	static void Menu () {
		var menu = Script<MainMenu> (null);
		// touchToStart's field names differ from MainMenu's, so these pairs point them at
		// MainMenu's own panels.
		Script<touchToStart> (null, ("MainPanel", menu.MainPanel), ("TouchtoStartPanel", menu.touchtostartPanel));
		Script<MoodyMusicDontDestroy> (null);
		Script<BtnAnimation> (null);
		var grid = new GameObject ("grid");
		grid.AddComponent<GridLayoutGroup> ();
		var settingButton = new GameObject ("buttonSetting");
		settingButton.transform.parent = grid.transform;
		for (int i = 1; i <= 3; i++) {
			var option = new GameObject ("option" + i);
			option.AddComponent<Canvas> ();
			option.transform.parent = grid.transform;
		}
		Script<Setting> (null, ("buttonSetting", settingButton));
		Script<LoadingScreen> (null);
		// Set right after AddComponent, before the next frame runs the script's Start.
		menu.car1.AddComponent<CarRotate> ().Speed = 30;
		var camera = Script<Camerarotate> (new GameObject ("Main Camera"), ("target", menu.car1));
		camera.transform.position = new Vector3 (0, 2, -6);
		Hide ("GaragePanel", "GameMode", "SeasonPanel", "car2", "car3", "car2spec", "car3spec", "car2name", "car3name", "leftarrow1",
			"GP_Nextbtn2", "GM_NextBtn2", "SP_NextBtn2forday", "SP_NextBtn2fornight", "SP_NextBtn2forrain", "SP_NextBtn2forsnow",
			"SoundbtnOff", "soundOffBtn", "exitpanel", "loadingImage", "Spanel1", "Spanel2", "monster");
	}

	static void Track<T> () where T : MonoBehaviour {
		// Made first and kept in the static field so Run can move it and send it into triggers.
		car = new GameObject ("car");
		car.AddComponent<Collider> ();
		car.AddComponent<StuntDetect> ();
		var finishLine = new GameObject ("FinishLine");
		var points = new[] { new GameObject ("CheckPonit1"), new GameObject ("CheckPoint2"), new GameObject ("CheckPoint3") };
		// Each checkpoint script gets the whole list, so any field named after a point or the
		// finish line points at the shared object rather than a new one.
		var course = new[] { ("CheckPonit1", points[0]), ("CheckPoint2", points[1]), ("CheckPoint3", points[2]), ("FinishLine", finishLine) };
		Script<checkPoints> (points[0], course);
		Script<checkPoints2> (points[1], course);
		Script<checkPoints3> (points[2], course);
		var timeRemaining = Script<TimeRemaining> (new GameObject ("Timeleft"));
		var timer = timeRemaining.gameObject;
		// With the text parented under Timeleft, it drops out of Active whenever Timeleft is
		// deactivated.
		timeRemaining.text.transform.parent = timer.transform;
		var controls = new GameObject ("CanvasControls");
		Script<T> (finishLine, ("Timeleft", timer), ("CanvasControls", controls));
		// level's lower-case field names need their own pairs to reach the same timer and controls
		// objects.
		Script<level> (null, ("timeleft", timer), ("controls", controls));
		Script<PausePanel> (null);
		new GameObject ("rotor").AddComponent<helifan> ().Speed = 360;
		var heli = Script<helifollow> (new GameObject ("helicopter"), ("target", car));
		heli.yOffset = 15;
		heli.zOffset = -10;
		var water = new GameObject ("water");
		var material = water.AddComponent<Renderer> ().sharedMaterial = new Material ();
		material.SetVector ("WaveSpeed", new Vector4 (9, 4.5f, -8, -3.5f));
		material.SetFloat ("_WaveScale", 0.1f);
		water.AddComponent<WaterBasic> ();
		var splashes = new GameObject ("splashes");
		var emitter = splashes.AddComponent<ParticleEmitter> ();
		emitter.maxEnergy = 1;
		// The setter drops particles with no energy; all three here have some, so the emitter
		// starts with 3.
		emitter.particles = new[] {
			new Particle { energy = 2, position = new Vector3 (1, 0, 5) },
			new Particle { energy = 0.5f, position = new Vector3 (2, 0, 5) },
			new Particle { energy = 3, position = new Vector3 (3, 0, 5) },
		};
		Script<SplashScript_Legacy> (splashes);
		var bot = new GameObject ("bot");
		bot.AddComponent<NavMeshAgent> ();
		bot.AddComponent<bl_RandomBot> ();
		Hide ("LevelComplete", "DriftScoreOnLevelComplete", "levelCompleteOnConditionPanel", "TryAgainPanel", "gameOverPanel", "time20", "pauePanel1");
	}
}
