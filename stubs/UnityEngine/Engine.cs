// Stand-in for Unity's UnityEngine: the engine's services to the scripts (time, input, GUI, scenes,
// saved ints, plain box physics), and Engine, the host's side, which registers the scenes and runs
// the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<(string name, Action fill)> scenes = new List<(string, Action)>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		public static bool quit;
		internal static readonly List<(GameObject target, float time)> destroys = new List<(GameObject, float)>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static int pendingLevel = -1;

		public static void Scene(string name, Action fill)
		{
			scenes.Add((name, fill));
		}

		// An object kept outside the scene, as prefabs and Resources assets are, until Instantiate copies it in.
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			objects.Remove(prefab);
			return prefab;
		}

		public static List<T> Live<T>()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToList();
		}

		public static void Press(KeyCode key)
		{
			Input.pressed[key] = Time.frameCount;
		}

		public static void SetAxis(string axisName, float value)
		{
			Input.axes[axisName] = value;
		}

		public static void Click(float x, float y)
		{
			GUI.click = new Vector3(x, y, 0);
		}

		static bool Alive(Component c)
		{
			return c.gameObject.activeSelf && objects.Contains(c.gameObject);
		}

		static void Each(string message)
		{
			foreach (Component c in Live<Component>())
				if (c.started && Alive(c))
					c.Call(message, null);
		}

		public static void Frame()
		{
			foreach (Component c in Live<Component>())
				if (!c.started && Alive(c)) {
					c.started = true;
					c.Call("Start", null);
				}
			if (Time.timeScale > 0) {
				Each("FixedUpdate");
				Physics.Step();
			}
			Each("Update");
			foreach (var c in coroutines.ToList())
				if (c.frame != Time.frameCount && (!Alive(c.owner) || !c.routine.MoveNext()))
					coroutines.Remove(c);
			GUI.drawn.Clear();
			Each("OnGUI");
			GUI.click = null;
			Time.time += Time.deltaTime;
			Time.frameCount++;
			foreach (var d in destroys.Where(d => d.time <= Time.time).ToList()) {
				objects.Remove(d.target);
				destroys.Remove(d);
			}
			foreach (AsyncOperation op in loads.ToList())
				if ((op.progress += 0.5f) >= 1) {
					op.isDone = true;
					Application.LoadLevel(op.levelName);
				}
			ApplyLoad();
		}

		// Replaces the scene's objects with those of the level that LoadLevel asked for, if any.
		public static void ApplyLoad()
		{
			if (pendingLevel < 0)
				return;
			int level = pendingLevel;
			pendingLevel = -1;
			objects.Clear();
			destroys.Clear();
			coroutines.Clear();
			loads.Clear();
			Application.loadedLevel = level;
			Application.loadedLevelName = scenes[level].name;
			Console.WriteLine("Loaded scene " + scenes[level].name);
			scenes[level].fill();
		}
	}

	/// <summary>
	/// Holds only three keys, whereas Unity's KeyCode has many more.
	/// </summary>
	public enum KeyCode { Escape, P, W }

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Fixed at 0.02 seconds per frame, scaled by timeScale, whereas Unity's deltaTime follows
		/// the real length of each frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 800, whereas Unity reports the real screen size.
		/// </summary>
		public static readonly int width = 1280, height = 800;
	}

	public static class Input
	{
		internal static readonly Dictionary<KeyCode, int> pressed = new Dictionary<KeyCode, int>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed.TryGetValue(key, out int frame) && frame == Time.frameCount;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			// True in the frame right after the press, whereas Unity's GetKeyUp is true in the
			// frame the key is released.
			return pressed.TryGetValue(key, out int frame) && frame + 1 == Time.frameCount;
		}

		public static float GetAxis(string axisName)
		{
			axes.TryGetValue(axisName, out float value);
			return value;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(string name)
		{
			int index = Engine.scenes.FindIndex(s => s.name == name);
			if (index < 0)
				Debug.LogError("Level '" + name + "' can't be loaded: it is not in the build");
			else
				LoadLevel(index);
		}

		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			// Nothing loads here. Each Frame adds 0.5 to progress and loads the level once
			// progress reaches 1, so on the second pass, whereas Unity's progress follows the real
			// loading.
			AsyncOperation op = new AsyncOperation { levelName = levelName };
			Engine.loads.Add(op);
			return op;
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Engine.quit = true;
		}
	}

	public class AsyncOperation
	{
		public bool isDone;
		public float progress;
		internal string levelName;
	}

	// The ints live in playerprefs.txt in the working folder, a key=value line each.
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static Dictionary<string, int> saved;

		static Dictionary<string, int> ints {
			get {
				return saved ??= File.Exists(file)
					? File.ReadAllLines(file).Where(l => l.Contains('=')).Select(l => l.Split('=')).ToDictionary(p => p[0].Trim(), p => int.Parse(p[1]))
					: new Dictionary<string, int>();
			}
		}

		public static int GetInt(string key)
		{
			ints.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			// Writes the file on every call, whereas Unity keeps changes in memory until
			// PlayerPrefs.Save or quitting.
			ints[key] = value;
			File.WriteAllLines(file, ints.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			ints.Clear();
			File.Delete(file);
		}
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			return Engine.assets.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		/// <summary>
		/// Draws nothing, unlike Unity, which shows the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir)
		{
		}
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, size = a.transform.localScale + b.transform.localScale;
			return Math.Abs(d.x) * 2 < size.x && Math.Abs(d.y) * 2 < size.y && Math.Abs(d.z) * 2 < size.z;
		}

		// Bodies fall and move; one on a solid collider stops moving down, and both touch; trigger
		// overlaps that begin are entered by both.
		internal static void Step()
		{
			List<Collider> colliders = Engine.Live<Collider>();
			foreach (Rigidbody body in Engine.Live<Rigidbody>()) {
				if (body.useGravity)
					body.velocity.y -= 9.81f * Time.deltaTime;
				Collider own = body.GetComponent<Collider>();
				foreach (Collider other in colliders)
					if (own != null && other != own && !own.isTrigger && !other.isTrigger && Overlap(own, other)) {
						body.velocity.y = Math.Max(body.velocity.y, 0);
						// The message carries null, whereas Unity passes a Collision describing
						// the contact.
						body.gameObject.SendMessage("OnCollisionStay", null, SendMessageOptions.DontRequireReceiver);
						other.gameObject.SendMessage("OnCollisionStay", null, SendMessageOptions.DontRequireReceiver);
					}
				body.transform.position += body.velocity * Time.deltaTime;
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in colliders)
				foreach (Collider b in colliders)
					if (a != b && (a.isTrigger || b.isTrigger) && Overlap(a, b) && now.Add((a, b)) && !touching.Contains((a, b)))
						a.gameObject.SendMessage("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
			touching = now;
		}

		// The nearest box along the ray, leaving out any box that holds the ray's start.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Engine.Live<Collider>()) {
				float near = 0, far = float.MaxValue;
				bool inside = true;
				for (int i = 0; i < 3; i++) {
					float o = ray.origin[i], d = ray.direction[i];
					float min = c.transform.position[i] - c.transform.localScale[i] / 2, max = min + c.transform.localScale[i];
					inside &= o >= min && o <= max;
					if (d != 0) {
						float t1 = (min - o) / d, t2 = (max - o) / d;
						near = Math.Max(near, Math.Min(t1, t2));
						far = Math.Min(far, Math.Max(t1, t2));
					}
					else if (o < min || o > max)
						far = -1;
				}
				if (!inside && near <= far && near < hitInfo.distance) {
					hitInfo.distance = near;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		public static int depth;
		public static readonly List<(string kind, Rect rect, string text, GUIStyle style)> drawn = new List<(string, Rect, string, GUIStyle)>();
		internal static Vector3? click;

		static Rect Draw(string kind, Rect position, string text, GUIStyle style)
		{
			Rect r = new Rect(position.x * matrix.scale.x + matrix.translation.x, position.y * matrix.scale.y + matrix.translation.y,
				position.width * matrix.scale.x, position.height * matrix.scale.y);
			drawn.Add((kind, r, text, style));
			return r;
		}

		public static void Box(Rect position, string text)
		{
			Box(position, text, null);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Draw("box", position, text, style);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("label", position, text, style);
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Draw("texture", position, image.name, null);
		}

		// True in the frame of a click inside the button; the first button hit takes the click.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect r = Draw("button", position, text, style);
			if (click == null || !r.Contains(click.Value))
				return false;
			click = null;
			return true;
		}
	}

	public class GUIStyle
	{
		public string name;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}
}
