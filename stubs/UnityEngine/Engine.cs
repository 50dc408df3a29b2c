// Stand-in for the Unity 4 player loop and its static services (Time, Input, Physics, Application, PlayerPrefs, Resources,
// Social, Screen, Debug). Nothing runs on its own: the host (the example, a test) calls Engine.Frame to run one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer { public MonoBehaviour owner; public string method; public float due; }
		internal class Routine { public MonoBehaviour owner; public string name; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public float resume; public Coroutine handle; }
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> invokes = new List<Timer>();
		internal static readonly List<Routine> coroutines = new List<Routine>();
		static GameObject pressed;

		// Runs one frame: pointer events, Start, Update, Invokes, coroutines, animations, LateUpdate.
		public static void Frame(float deltaTime = 0.02f)
		{
			Time.Advance(deltaTime);
			Input.NextFrame();
			if (Input.GetMouseButtonDown(0))
			{
				RaycastHit hit;
				pressed = Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) ? hit.collider.gameObject : null;
				if (pressed != null) pressed.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			}
			else if (Input.GetMouseButton(0) && pressed) pressed.SendMessage("OnMouseDrag", SendMessageOptions.DontRequireReceiver);
			if (Input.GetMouseButtonUp(0) && pressed) { pressed.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver); pressed = null; }

			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour m in live) if (!m.started && Running(m)) { m.started = true; Call(m, "Start", null); }
			foreach (MonoBehaviour m in live) if (Running(m)) Call(m, "Update", null);
			foreach (Timer t in invokes.FindAll(t => t.due <= Time.time + 1e-5f))
			{
				invokes.Remove(t);
				if (t.owner) Call(t.owner, t.method, null);
			}
			foreach (Routine r in coroutines.ToArray()) if (r.resume <= Time.time + 1e-5f && coroutines.Contains(r)) Step(r);
			foreach (Animation a in Find(typeof(Animation), false)) a.Advance(Time.deltaTime);
			foreach (MonoBehaviour m in live) if (Running(m)) Call(m, "LateUpdate", null);
		}

		// Runs frames until the given time has passed.
		public static void Run(float seconds, float deltaTime = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += deltaTime) Frame(deltaTime);
		}

		// Destroys every object and clears time, timers, pointer and level state.
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray()) if (g.transform.parent == null) Destroy(g);
			objects.Clear(); invokes.Clear(); coroutines.Clear();
			pressed = null;
			Time.Reset(); Input.Reset(); Application.Reset();
		}

		static List<MonoBehaviour> Live() { return new List<MonoBehaviour>((MonoBehaviour[])Find(typeof(MonoBehaviour), false)); }
		static bool Running(MonoBehaviour m) { return m && m.enabled && m.gameObject.activeInHierarchy; }

		internal static Object[] Find(Type type, bool includeInactive)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject g in objects.ToArray())
			{
				if (g.destroyed || !includeInactive && !g.activeInHierarchy) continue;
				if (type.IsInstanceOfType(g)) found.Add(g);
				foreach (Component c in g.components) if (type.IsInstanceOfType(c)) found.Add(c);
			}
			Object[] typed = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(typed);
			return typed;
		}

		internal static void Collect(GameObject g, List<GameObject> into)
		{
			into.Add(g);
			foreach (Transform t in g.transform.children) Collect(t.gameObject, into);
		}

		internal static void Wake(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null) return;
			if (!m.awake) { m.awake = true; Call(m, "Awake", null); }
			if (m.enabled && !m.destroyed) Call(m, "OnEnable", null);
		}

		internal static void Activate(GameObject g, bool on)
		{
			foreach (Component c in g.components.ToArray())
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (on) Wake(c);
				else if (m != null && m.awake && m.enabled) { coroutines.RemoveAll(r => r.owner == m); Call(m, "OnDisable", null); }
			}
		}

		internal static void Destroy(Object obj)
		{
			if (!obj) return;
			GameObject g = obj as GameObject;
			if (g == null)
			{
				Component c = (Component)obj;
				if (c is MonoBehaviour && c.gameObject.activeInHierarchy && ((MonoBehaviour)c).awake) Call(c, "OnDisable", null);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				coroutines.RemoveAll(r => r.owner == c);
				return;
			}
			foreach (Transform t in g.transform.children.ToArray()) Destroy(t.gameObject);
			bool wasActive = g.activeInHierarchy;
			foreach (Component c in g.components)
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m != null && m.awake)
				{
					if (wasActive && m.enabled) Call(m, "OnDisable", null);
					Call(m, "OnDestroy", null);
				}
				c.destroyed = true;
				coroutines.RemoveAll(r => r.owner == c);
			}
			g.destroyed = true;
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			objects.Remove(g);
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		static MethodInfo Method(Type type, string name, bool withArg)
		{
			string key = type.FullName + "." + name + withArg;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == (withArg ? 1 : 0)) { found = mi; break; }
			methods[key] = found;
			return found;
		}

		// Calls a message on one component by name, whatever its access, as Unity does; an IEnumerator result runs as a coroutine.
		internal static bool Call(Component c, string name, object value)
		{
			MethodInfo mi = value != null ? Method(c.GetType(), name, true) ?? Method(c.GetType(), name, false) : Method(c.GetType(), name, false) ?? Method(c.GetType(), name, true);
			if (mi == null) return false;
			object[] args = mi.GetParameters().Length == 1 ? new object[] { Convert(value, mi.GetParameters()[0].ParameterType) } : null;
			object result;
			// An exception thrown by a script message escapes through Frame to the host here.
			// Unity logs it and carries on with the frame.
			try { result = mi.Invoke(c, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (result is IEnumerator && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, (IEnumerator)result, name);
			return true;
		}

		static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			return System.Convert.ChangeType(value, type);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Routine r = new Routine { owner = owner, name = name, handle = new Coroutine() };
			r.stack.Push(routine);
			coroutines.Add(r);
			Step(r);
			return r.handle;
		}

		static void Step(Routine r)
		{
			while (r.stack.Count > 0)
			{
				IEnumerator e = r.stack.Peek();
				if (!e.MoveNext()) { r.stack.Pop(); continue; }
				if (e.Current is IEnumerator) { r.stack.Push((IEnumerator)e.Current); continue; }
				// Anything else yielded resumes next frame here, a Coroutine handle included;
				// Unity waits for a yielded Coroutine to finish.
				WaitForSeconds w = e.Current as WaitForSeconds;
				r.resume = w != null ? Time.time + w.seconds : Time.time + 1e-4f;
				return;
			}
			r.handle.done = true;
			coroutines.Remove(r);
		}
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class Coroutine : YieldInstruction { internal bool done; }

	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float timeSinceLevelLoad { get; private set; }
		public static float timeScale = 1f;
		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale; time += deltaTime; timeSinceLevelLoad += deltaTime;
			// realtimeSinceStartup counts only the unscaled frame steps here, not wall-clock time
			// as in Unity.
			realtimeSinceStartup += dt; frameCount++;
		}
		internal static void LevelLoaded() { timeSinceLevelLoad = 0; }
		internal static void Reset() { deltaTime = time = realtimeSinceStartup = timeSinceLevelLoad = 0; frameCount = 0; timeScale = 1f; }
	}

	public static class Input
	{
		static bool held, wasHeld, wantHeld;
		public static Vector3 mousePosition { get; set; }
		// Host side: press (true) or release (false) the pointer; the change is seen in the next frame.
		public static void SetMouseButton(bool isHeld) { wantHeld = isHeld; }
		/// <summary>
		/// Only button 0 can be held here; any other button number always reads as not pressed.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
		internal static void NextFrame() { wasHeld = held; held = wantHeld; }
		internal static void Reset() { held = wasHeld = wantHeld = false; mousePosition = Vector3.zero; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024×768 unless the host sets them, where Unity reports the real window size.
		/// </summary>
		public static int width = 1024, height = 768;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Cast(ray, 0f, distance, out hitInfo); }
		public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo) { return Cast(ray, radius, float.PositiveInfinity, out hitInfo); }

		static bool Cast(Ray ray, float radius, float distance, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = distance;
			foreach (Collider c in Engine.Find(typeof(Collider), false))
			{
				float d;
				if (c.enabled && c.Intersect(ray, radius, out d) && d <= best) { best = d; hitInfo.collider = c; hitInfo.distance = d; hitInfo.point = ray.GetPoint(d); }
			}
			return hitInfo.collider != null;
		}
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, IPhonePlayer, Android }

	public static class Application
	{
		static string[] buildList;
		public static RuntimePlatform platform = RuntimePlatform.OSXPlayer;
		public static int targetFrameRate;
		public static string loadedLevelName = "";
		public static int loadedLevel;
		public static string lastOpenedURL;
		// Host side: puts the named scene's objects in place (scenes are not in the source).
		public static Action<string> sceneLoader;

		static string[] BuildList()
		{
			if (buildList == null) buildList = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "EditorBuildSettings.txt"));
			return buildList;
		}

		/// <summary>
		/// The old scene is destroyed and the new one is placed at once, within this call. Unity
		/// completes a level load only after the current frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(BuildList(), name);
			if (index < 0) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return; }
			foreach (GameObject g in Engine.objects.ToArray()) if (g.transform.parent == null && !g.keepOnLoad) Engine.Destroy(g);
			loadedLevelName = name;
			loadedLevel = index;
			Time.LevelLoaded();
			if (sceneLoader != null) sceneLoader(name);
			foreach (GameObject g in Engine.objects.ToArray()) if (g.activeInHierarchy) g.SendMessage("OnLevelWasLoaded", index, SendMessageOptions.DontRequireReceiver);
		}

		public static void OpenURL(string url)
		{
			lastOpenedURL = url;
			Debug.Log("OpenURL (no browser here): " + url);
		}

		internal static void Reset() { sceneLoader = null; loadedLevelName = ""; loadedLevel = 0; lastOpenedURL = null; platform = RuntimePlatform.OSXPlayer; }
	}

	// Kept in one key=value file, so that progress survives a restart.
	public static class PlayerPrefs
	{
		public static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> Load()
		{
			Dictionary<string, string> d = new Dictionary<string, string>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path))
				{
					int i = line.IndexOf('=');
					if (i > 0) d[line.Substring(0, i)] = line.Substring(i + 1);
				}
			return d;
		}
		public static bool HasKey(string key) { return Load().ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0)
		{
			string v;
			return Load().TryGetValue(key, out v) ? int.Parse(v) : defaultValue;
		}
		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> d = Load();
			// Every SetInt rewrites the whole file at once. Unity keeps changes in memory until
			// Save or quit.
			d[key] = value.ToString();
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in d) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(path, lines);
		}
		public static void DeleteAll() { File.Delete(path); }
	}

	public static class Resources
	{
		public static Object[] FindObjectsOfTypeAll(Type type) { return Engine.Find(type, true); }
	}

	public static class Social
	{
		public static readonly List<string> reportedAchievements = new List<string>();
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			reportedAchievements.Add(achievementID);
			Debug.Log("achievement reported: " + achievementID + " " + progress);
			// The callback always gets success, at once, and no service is contacted.
			if (callback != null) callback(true);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("ERROR: " + message); }
	}
}
