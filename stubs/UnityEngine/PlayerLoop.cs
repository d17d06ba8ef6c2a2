// Stand-in for the Unity engine: the player loop that the host runs one frame at a time, with time, input,
// coroutines, scene loading, the application and saved preferences. Nothing renders and there is no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// Set by Application.Quit: the host stops.
		public static bool quit;
		internal static readonly List<(Object obj, float time)> destroys = new List<(Object, float)> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float resumeAt, int frame)> routines = new List<(MonoBehaviour, IEnumerator, float, int)> ();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
		static int frameCount;
		internal static int sceneToLoad = -1;
		internal static AsyncOperation loading;

		public static void RunFrame (float frameTime)
		{
			frameCount++;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.NextFrame ();
			foreach (var b in Live (b => !b.awoken)) {
				b.awoken = true;
				Call (b, "Awake", null);
			}
			foreach (var b in Live (b => !b.started)) {
				b.started = true;
				Call (b, "Start", null);
			}
			if (Time.timeScale > 0)
				Send ("FixedUpdate");
			Send ("Update");
			// A coroutine ends with its object; one that yielded this frame, or is waiting, goes on later.
			foreach (var r in routines.ToArray ()) {
				bool alive = r.owner.gameObject.activeInHierarchy;
				if (alive && (r.frame == frameCount || Time.time < r.resumeAt))
					continue;
				routines.Remove (r);
				if (alive)
					StartCoroutine (r.owner, r.routine);
			}
			Send ("LateUpdate");
			foreach (var d in destroys.Where (d => d.time <= Time.time).ToArray ()) {
				destroys.Remove (d);
				if (d.obj is Component c)
					c.gameObject.components.Remove (c);
				d.obj.Kill ();
			}
			if (loading != null && loading.progress < 0.9f)
				loading.progress = Math.Min (0.9f, loading.progress + 0.3f);
			else if (loading != null)
				sceneToLoad = loading.scene;
			if (sceneToLoad >= 0)
				Load ();
		}

		static void Load ()
		{
			foreach (var o in GameObject.all.Where (o => !o.kept).ToArray ())
				o.Kill ();
			SceneManagement.SceneManager.activeScene = sceneToLoad;
			sceneToLoad = -1;
			SceneManagement.SceneManager.buildSettings[SceneManagement.SceneManager.activeScene] ();
			if (loading != null) {
				loading.progress = 1;
				loading.isDone = true;
				loading = null;
			}
		}

		// The enabled scripts of active objects, checked again as each one's turn comes.
		static IEnumerable<Behaviour> Live (Func<Behaviour, bool> which) =>
			GameObject.all.ToArray ().SelectMany (o => o.components.OfType<Behaviour> ().ToArray ())
				.Where (b => b.enabled && b.gameObject.activeInHierarchy && !b.destroyed && which (b));

		static void Send (string message)
		{
			foreach (var b in Live (b => b.started))
				Call (b, message, null);
		}

		internal static void Call (Behaviour b, string message, object value)
		{
			var key = (b.GetType (), message);
			if (!messages.TryGetValue (key, out var method))
				messages[key] = method = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (b, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : new[] { value }, null);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((owner, routine, routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0, frameCount));
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		Escape,
	}

	public static class Input
	{
		static HashSet<KeyCode> released = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();

		public static bool GetKeyUp (KeyCode key) => up.Contains (key);

		// The host lets a key go: GetKeyUp is true for it in the next frame.
		public static void ReleaseKey (KeyCode key) => released.Add (key);

		internal static void NextFrame ()
		{
			up = released;
			released = new HashSet<KeyCode> ();
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
		internal int scene;
		public float progress;
		public bool isDone;
	}

	public static class Application
	{
		public static AsyncOperation LoadLevelAsync (int index) => PlayerLoop.loading = new AsyncOperation { scene = index };

		public static void OpenURL (string url) => Console.WriteLine ("open " + url);

		public static void Quit ()
		{
			PlayerPrefs.Save ();
			PlayerLoop.quit = true;
		}
	}

	// Saved values live in memory; Save writes them as key=value lines to the file that PLAYERPREFS_PATH names
	// (by default .playerprefs in the user's home folder), which the next start reads back.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath => Environment.GetEnvironmentVariable ("PLAYERPREFS_PATH")
			?? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".playerprefs");

		static Dictionary<string, string> Values => values ??= File.Exists (FilePath)
			? File.ReadAllLines (FilePath).Select (l => l.Split ('=', 2)).ToDictionary (p => p[0], p => p[1])
			: new Dictionary<string, string> ();

		public static int GetInt (string key) => Values.TryGetValue (key, out var v) ? int.Parse (v) : 0;

		public static void SetInt (string key, int value) => Values[key] = value.ToString ();

		public static string GetString (string key) => Values.TryGetValue (key, out var v) ? v : "";

		public static void Save () => File.WriteAllLines (FilePath, Values.Select (p => p.Key + "=" + p.Value));

		public static void DeleteAll () => Values.Clear ();
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		// One builder for each build index, filled by the host as the game's build settings would list the scenes.
		public static readonly List<Action> buildSettings = new List<Action> ();
		internal static int activeScene;

		// The scene is loaded at the end of this frame.
		public static void LoadScene (int sceneBuildIndex) => PlayerLoop.sceneToLoad = sceneBuildIndex;

		public static Scene GetActiveScene () => new Scene { buildIndex = activeScene };
	}
}
