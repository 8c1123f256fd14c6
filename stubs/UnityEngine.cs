// Plain stand-in for the Unity engine (namespace UnityEngine), not the engine itself: only the
// members that the game's scripts, and the example that plays the host, call, with Unity's names and
// meanings. There is no renderer, no device and no real waiting: Player, the stand-in's own frame
// loop, runs frames of 1/60 s of game time at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>False for null and for a destroyed object.</summary>
		public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }

		public static Object Instantiate(Object original) { return new GameObject(original.name + "(Clone)"); }

		/// <summary>Destroys the object after t seconds of game time.</summary>
		public static void Destroy(Object obj, float t = 0) { Player.destroys.Add((obj, Time.time + t)); }

		public static void DontDestroyOnLoad(Object obj) { ((GameObject)obj).kept = true; }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>Calls the named method, private ones too, after time seconds of scaled time.</summary>
		public void Invoke(string methodName, float time) { Player.invokes.Add((this, methodName, Time.time + time)); }

		public void StartCoroutine(string methodName, object value)
		{
			MethodInfo method = Method(methodName);
			Player.Step(this, (IEnumerator)method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value }));
		}

		public static void print(object message) { Console.WriteLine(message); }

		internal void Send(string methodName) { Method(methodName)?.Invoke(this, null); }

		MethodInfo Method(string methodName)
		{
			return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions);
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		/// <summary>A new object joins the current scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>The first active object of that name.</summary>
		public static GameObject Find(string name) { return Player.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
	}

	/// <summary>Position is the parent's position plus localPosition: no parent rotation or scale.</summary>
	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation.eulerAngles = value; } }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	/// <summary>Holds only its euler angles: no quaternion maths.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	/// <summary>Blank placeholder art: a size and a name.</summary>
	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class GUITexture : Component {
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		/// <summary>Position is in viewport units, origin bottom left, like the mouse.</summary>
		public Rect GetScreenRect()
		{
			Vector3 position = transform.position;
			return new Rect(position.x * Screen.width + pixelInset.x, position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Component {
		public string text;
		public int fontSize;
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public static class Screen {
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Input {
		internal static bool down, up;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return down && button == 0; }
		public static bool GetMouseButtonUp(int button) { return up && button == 0; }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Kept in PlayerPrefs.txt in the working directory, so that a second run sees what the first stored.</summary>
	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object>();
					foreach (string[] line in (File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0]).Select(l => l.Split('\t')))
						values[line[1]] = line[0] == "int" ? int.Parse(line[2]) : line[2];
				}
				return values;
			}
		}

		public static int GetInt(string key) { return Values.TryGetValue(key, out object value) && value is int number ? number : 0; }
		public static string GetString(string key) { return Values.TryGetValue(key, out object value) && value is string text ? text : ""; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Save();
		}

		static void Save() { File.WriteAllLines(FileName, values.Select(p => (p.Value is int ? "int\t" : "string\t") + p.Key + "\t" + p.Value)); }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		/// <summary>Switches scene at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
			Player.pending = name;
		}

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Resources {
		/// <summary>A blank object, outside the scene, when a file Resources/path.* lies beside the program; else null.</summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0)
				return null;
			GameObject prefab = new GameObject(path);
			Player.objects.Remove(prefab);
			return prefab;
		}
	}

	/// <summary>There is no Android device here: a static call only prints itself.</summary>
	public class AndroidJavaObject {
		protected string className;

		public void CallStatic(string methodName, params object[] args)
		{
			Console.WriteLine("CallStatic " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) { this.className = className; }
	}

	public enum TouchScreenKeyboardType { Default }

	/// <summary>The example's type command finishes the open keyboard.</summary>
	public class TouchScreenKeyboard {
		internal static TouchScreenKeyboard open;
		public string text;
		public bool done;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
			Console.WriteLine("Keyboard: " + textPlaceholder);
			return open = new TouchScreenKeyboard { text = text };
		}
	}

	/// <summary>
	/// The stand-in's frame loop, for the example that plays the host. Each frame: Start of every
	/// active behaviour not yet started, Update of every active one, then due Invokes, coroutines and
	/// Destroys, then a pending LoadLevel.
	/// </summary>
	public static class Player {
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>The host's builder of a scene's objects, by scene name.</summary>
		public static Action<string> build;
		internal static string pending;
		internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(MonoBehaviour behaviour, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();

		/// <summary>Every object not kept by DontDestroyOnLoad leaves, then the host builds the scene.</summary>
		public static void Load(string scene)
		{
			foreach (GameObject gameObject in objects.Where(o => !o.kept).ToList())
				Remove(gameObject);
			Application.loadedLevelName = scene;
			build(scene);
		}

		public static void Frame()
		{
			Time.deltaTime = Time.timeScale / 60;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started)) {
				behaviour.started = true;
				behaviour.Send("Start");
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(b => b && b.gameObject.activeInHierarchy))
				behaviour.Send("Update");
			while (invokes.Any(call => call.due <= Time.time)) {
				var call = invokes.Where(c => c.due <= Time.time).OrderBy(c => c.due).First();
				invokes.Remove(call);
				if (call.behaviour)
					call.behaviour.Send(call.method);
			}
			foreach (var routine in routines.Where(r => r.due <= Time.time).ToList()) {
				routines.Remove(routine);
				if (routine.behaviour)
					Step(routine.behaviour, routine.routine);
			}
			foreach (var destroy in destroys.Where(d => d.due <= Time.time).ToList()) {
				destroys.Remove(destroy);
				Remove(destroy.obj);
			}
			if (pending != null) {
				string scene = pending;
				pending = null;
				Load(scene);
			}
		}

		public static void Run(float seconds)
		{
			for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
				Frame();
		}

		/// <summary>Presses the mouse at the point in one frame and releases it in the next.</summary>
		public static void Click(Vector3 point)
		{
			Input.mousePosition = point;
			Input.down = true;
			Frame();
			Input.down = false;
			Input.up = true;
			Frame();
			Input.up = false;
		}

		/// <summary>Finishes the open keyboard with the text; false when none is open.</summary>
		public static bool Type(string text)
		{
			if (TouchScreenKeyboard.open == null)
				return false;
			TouchScreenKeyboard.open.text = text;
			TouchScreenKeyboard.open.done = true;
			TouchScreenKeyboard.open = null;
			return true;
		}

		internal static void Step(MonoBehaviour behaviour, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((behaviour, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		static void Remove(Object obj)
		{
			obj.destroyed = true;
			if (obj is Component component)
				component.gameObject.components.Remove(component);
			if (obj is GameObject gameObject) {
				objects.Remove(gameObject);
				gameObject.components.ForEach(c => c.destroyed = true);
			}
		}
	}
}
