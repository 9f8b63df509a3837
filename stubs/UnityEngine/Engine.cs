// Stand-in for the engine's part that a host drives, not the engine: the frame step, the live
// objects, and the input, time, scene and quit state that the scripts read and set.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static List<(MonoBehaviour owner, IEnumerator routine, float at)> coroutines = new List<(MonoBehaviour, IEnumerator, float)> ();

		// One frame: Start once on each new behaviour, then FixedUpdate, Update, the coroutines
		// whose wait has run out, and LateUpdate, on every object not destroyed.
		public static void Step (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Phase (null);
			Phase ("FixedUpdate");
			Phase ("Update");
			foreach (var c in coroutines.Where (c => c.at <= Time.time).ToList ())
			{
				coroutines.Remove (c);
				if (objects.Contains (c.owner.gameObject))
					Resume (c.owner, c.routine);
			}
			Phase ("LateUpdate");
		}

		static void Phase (string method)
		{
			foreach (MonoBehaviour b in objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ())
				if (objects.Contains (b.gameObject))
				{
					if (started.Add (b))
						Call (b, "Start", null);
					if (method != null)
						Call (b, method, null);
				}
		}

		internal static void Call (Component c, string method, object value)
		{
			MethodInfo m = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { value });
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				coroutines.Add ((owner, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0f)));
		}

		// Sets a field, [SerializeField] private ones too, as a scene would.
		public static void Set (object target, string field, object value)
		{
			target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (target, value);
		}

		public static void Reset ()
		{
			objects.Clear ();
			started.Clear ();
			coroutines.Clear ();
			Time.time = Time.deltaTime = 0f;
			Input.anyKeyDown = false;
			Input.axes.Clear ();
			Input.keys.Clear ();
			SceneManagement.SceneManager.sceneAsked = null;
			Application.quitAsked = false;
		}
	}

	public static class Input
	{
		public static bool anyKeyDown;
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();

		public static float GetAxis (string axisName) => axes.GetValueOrDefault (axisName);

		public static bool GetKey (KeyCode key) => keys.Contains (key);
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);
	}

	public static class Application
	{
		public static bool quitAsked;

		public static void Quit () => quitAsked = true;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string sceneAsked;

		public static void LoadScene (string sceneName) => sceneAsked = sceneName;
	}
}
