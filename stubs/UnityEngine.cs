// Stand-in for the Unity engine (UnityEngine): objects and components, the frame (Awake, Start,
// FixedUpdate, Update, OnGUI), scaled time, coroutines and Invoke, SendMessage, scenes, PlayerPrefs,
// JsonUtility, Rigidbody2D and the point Raycast, the orthographic camera, host-fed input, and plain
// sound (a played sound prints a line), animation, sprites and GUI that draw and play nothing. Host
// holds the host-side members that register scenes, run frames and feed input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.Json;
using UnityEngine.EventSystems;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Advertisements { }

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool dead;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in Unity, a destroyed object equals null and is false as a bool.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.dead, bNull = b is null || b.dead;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object x ? this == x : o == null && dead; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object o) { Host.doomed.Add(o); }

		public static void DontDestroyOnLoad(Object o) { ((o as Component)?.gameObject ?? (GameObject)o).kept = true; }

		// Copies the object and its components with their field values; the copy wakes and starts anew.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)") { tag = from.tag, self = from.self };
			copy.transform.position = position;
			copy.transform.localScale = from.transform.localScale;
			foreach (Component c in from.components.Where(c => !(c is Transform))) {
				// Fields are copied one for one, so references to the original's own components
				// still point at the original, where Unity points them at the copy; children are
				// not copied.
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				// Awake and Start wait for the host's next frame, while Unity runs Awake for an
				// active copy inside Instantiate.
				if (k is MonoBehaviour b)
					b.awoken = b.started = false;
				copy.components.Add(k);
			}
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal bool self = true, kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeInHierarchy { get { return !dead && self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only sets the flag: OnEnable and OnDisable, which Unity calls on activation changes, are
		/// never called.
		/// </summary>
		public void SetActive(bool value) { self = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		// Calls the method on every script of an active object; an IEnumerator one starts as a coroutine.
		public void SendMessage(string methodName)
		{
			if (!activeInHierarchy)
				return;
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) {
				MethodInfo m = Host.Method(b.GetType(), methodName);
				if (m == null)
					continue;
				received = true;
				if (Host.Call(b, m) is IEnumerator routine)
					b.StartCoroutine(routine);
			}
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) { return Host.Active().FirstOrDefault(g => g.name == name); }
		public static GameObject FindGameObjectWithTag(string tag) { return Host.Active().FirstOrDefault(g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Active().Where(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles, localScale = Vector3.one;
		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		// Runs the body at once up to its first yield.
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Routine r = new Host.Routine { owner = this, body = routine };
			if (Host.Step(r))
				Host.routines.Add(r);
		}

		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Host.Call(this, Host.Method(GetType(), methodName))); }

		public void StopCoroutine(IEnumerator routine) { Host.routines.RemoveAll(r => r.body == routine); }

		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Routine { owner = this, method = methodName, at = Host.now + time }); }

		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(r => r.owner == this && r.method == methodName); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 one { get { return new Vector2(1, 1); } }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 left { get { return new Vector2(-1, 0); } }
		public static Vector2 operator *(Vector2 v, float f) { return new Vector2(v.x * f, v.y * f); }
		public static Vector2 operator *(float f, Vector2 v) { return v * f; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
	}

	public struct Quaternion
	{
		/// <summary>
		/// All four components are zero here, while Unity's identity is (0, 0, 0, 1); rotation is
		/// not modelled, and Instantiate ignores it.
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public Vector2 size { get { return new Vector2(width, height); } }
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		public static int Range(int min, int max) { return source.Next(min, max); }
	}

	public static class Time
	{
		/// <summary>
		/// In Update this is 1/60 s times timeScale on every frame, not Unity's measured frame
		/// time.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, LinuxPlayer }

	public static class Application
	{
		/// <summary>
		/// The same folder under the user profile on every platform, unlike Unity, which derives it
		/// from the platform, company and product name.
		/// </summary>
		static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "sniper");
		public static int targetFrameRate;
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Settable here, unlike Unity's read-only property; reading it creates the folder.
		/// </summary>
		public static string persistentDataPath {
			get { Directory.CreateDirectory(dataPath); return dataPath; }
			set { dataPath = value; }
		}

		public static RuntimePlatform platform {
			get {
				// Any system other than macOS or Windows reports LinuxPlayer, and IPhonePlayer is
				// never returned.
				return RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXPlayer
					: RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer;
			}
		}

		public static void LoadLevel(int index) { Host.Request(index < Host.listed ? index : -1, index.ToString()); }
		public static void LoadLevel(string name) { Host.Request(Host.scenes.FindIndex(s => s.name == name && s.listed), name); }
		public static void Quit() { Host.quit = true; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	// Ints and strings kept in a file under persistentDataPath, so they survive a new run.
	public static class PlayerPrefs
	{
		internal static string file;
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values {
			get {
				string f = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
				if (f != file) {
					file = f;
					values = File.Exists(f) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(f)) : new Dictionary<string, string>();
				}
				return values;
			}
		}

		public static int GetInt(string key) { return Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0; }
		public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : ""; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

		public static void SetString(string key, string value)
		{
			if (Values.TryGetValue(key, out string old) && old == value)
				return;
			values[key] = value;
			// Writes the whole file on each changed value, where Unity keeps changes in memory
			// until Save or quit.
			File.WriteAllText(file, JsonSerializer.Serialize(values));
		}
	}

	public static class JsonUtility
	{
		/// <summary>
		/// Public fields and also public properties are written here, while Unity's JsonUtility
		/// writes fields only and does not handle dictionaries.
		/// </summary>
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }

		public static T FromJson<T>(string json)
		{
			try {
				return JsonSerializer.Deserialize<T>(json, options);
			} catch (JsonException e) {
				throw new ArgumentException(e.Message);
			}
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		/// <summary>
		/// Ignored, and there is no gravity or collision: the host only adds velocity to the
		/// position, while Unity's dynamic bodies fall and collide.
		/// </summary>
		public bool isKinematic;
		public Vector2 position {
			get { return transform.position; }
			set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
		}
	}

	public class Collider2D : Component { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// A zero direction is a point test: the first active box around an object that holds the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			// Direction and distance are never read, so every call is a point test, and rotation
			// is ignored, unlike Unity's ray cast along the direction.
			foreach (GameObject g in Host.Active()) {
				BoxCollider2D box = g.GetComponent<BoxCollider2D>();
				Transform t = g.transform;
				if (box != null && Math.Abs(origin.x - t.position.x) <= box.size.x * Math.Abs(t.localScale.x) / 2
					&& Math.Abs(origin.y - t.position.y) <= box.size.y * Math.Abs(t.localScale.y) / 2)
					return new RaycastHit2D { collider = box };
			}
			return new RaycastHit2D();
		}
	}

	public static class Screen
	{
		public static int width = 960, height = 540;
	}

	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main { get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}

		public void Render() { }
	}

	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		internal static Touch[] fed = new Touch[0];
		internal static bool escape;
		internal static float horizontal, vertical;

		public static Touch[] touches { get { return fed; } }
		/// <summary>
		/// Only Escape is ever down here; every other key reads false.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escape; }
		public static bool GetKeyDown(string name) { return name == "escape" && escape; }
		/// <summary>
		/// Only Horizontal and Vertical answer, holding the last tilt until changed; other names
		/// give 0, where Unity throws for an unknown axis.
		/// </summary>
		public static float GetAxis(string axis) { return axis == "Horizontal" ? horizontal : axis == "Vertical" ? vertical : 0; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		/// <summary>
		/// Stays true until Stop, since nothing runs out here; in Unity it turns false when the
		/// clip ends.
		/// </summary>
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			// Prints the object's name, since this AudioSource has no clip field, unlike Unity's.
			Heard(name);
		}

		public void Stop() { isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Heard(clip.name); }

		// Nothing is heard while the listener is paused.
		static void Heard(string sound)
		{
			if (!AudioListener.pause)
				Debug.Log("sound " + sound);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Component
	{
		// The values set, for the host to show.
		public readonly Dictionary<string, bool> values = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { values[name] = value; }
		/// <summary>
		/// A trigger stays true here, since no animation consumes it, while Unity resets it once a
		/// transition uses it.
		/// </summary>
		public void SetTrigger(string name) { values[name] = true; }
		public bool GetBool(string name) { return values.TryGetValue(name, out bool v) && v; }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Rect rect;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { name = texture.name, rect = rect }; }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public int sortingOrder;
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public static class GUI
	{
		// What OnGUI drew in the last frame, for the host to show.
		public static readonly List<string> drawn = new List<string>();
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { drawn.Add("texture " + image?.name); }
	}

	public class GUILayoutOption { }

	public static class GUILayout
	{
		public static void Label(string text) { GUI.drawn.Add(text); }
		public static bool Button(string text, params GUILayoutOption[] options) { GUI.drawn.Add("[" + text + "]"); return text == Host.clicked; }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
	}

	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ReportProgress(string id, double progress, Action<bool> callback) { Active.ReportProgress(id, progress, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
	}

	// The host's side: the build list, the frame loop at 60 frames a second of simulated time, and input.
	public static class Host
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string method;
			public double at;
			public long frame;
		}

		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Routine> routines = new List<Routine>(), invokes = new List<Routine>();
		internal static readonly List<(string name, Action build, bool listed)> scenes = new List<(string, Action, bool)>();
		internal static int listed, pending = -1;
		internal static double now;
		internal static string clicked;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static double fixedTime;
		static long frame;

		public static string sceneName { get; private set; }

		// Listed scenes, added first, form the build list in that order; others open only through Load.
		public static void AddScene(string name, Action build, bool inBuildList = true)
		{
			scenes.Add((name, build, inBuildList));
			if (inBuildList)
				listed++;
		}

		public static IEnumerable<GameObject> Active() { return objects.Where(g => g.activeInHierarchy).ToList(); }

		// Takes an object out of the scene, to serve as a prefab for Instantiate.
		public static void Asset(GameObject prefab) { objects.Remove(prefab); }

		// Loads a scene by index or name now, listed or not.
		public static bool Load(string scene)
		{
			int i = int.TryParse(scene, out int n) && n >= 0 && n < listed ? n : scenes.FindIndex(s => s.name == scene);
			if (i >= 0)
				Open(i);
			return i >= 0;
		}

		internal static void Request(int index, string scene)
		{
			if (index < 0)
				Debug.LogError("Scene " + scene + " is not in the build list");
			else
				pending = index;
		}

		static void Open(int index)
		{
			foreach (GameObject g in objects.Where(g => !g.kept).ToList())
				Kill(g);
			pending = -1;
			Application.loadedLevel = scenes[index].listed ? index : -1;
			sceneName = scenes[index].name;
			EventSystem.current.currentSelectedGameObject = null;
			Console.WriteLine("scene " + Application.loadedLevel + " " + sceneName);
			scenes[index].build();
			Wake(false);
		}

		static void Kill(Object o)
		{
			o.dead = true;
			if (o is GameObject g) {
				g.components.ForEach(c => c.dead = true);
				objects.Remove(g);
			} else if (o is Component c)
				c.gameObject.components.Remove(c);
		}

		static IEnumerable<MonoBehaviour> Scripts() { return Active().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()); }

		static void Wake(bool start)
		{
			foreach (MonoBehaviour b in Scripts().Where(b => !b.awoken)) {
				b.awoken = true;
				Call(b, Method(b.GetType(), "Awake"));
			}
			if (start)
				foreach (MonoBehaviour b in Scripts().Where(b => !b.started)) {
					b.started = true;
					Call(b, Method(b.GetType(), "Start"));
				}
		}

		static void Pass(string message)
		{
			foreach (MonoBehaviour b in Scripts())
				if (b.started && !b.dead && b.gameObject.activeInHierarchy)
					Call(b, Method(b.GetType(), message));
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m;
		}

		internal static object Call(object target, MethodInfo m)
		{
			try {
				return m?.Invoke(target, null);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		internal static bool Step(Routine r)
		{
			try {
				if (!r.body.MoveNext())
					return false;
			} catch (Exception e) {
				Debug.LogError(e);
				return false;
			}
			r.frame = frame + 1;
			r.at = now + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			return true;
		}

		static bool Due(Routine r) { return frame >= r.frame && now + 1e-6 >= r.at; }

		// One frame of 1/60 s: Awake and Start, the fed input, FixedUpdate and the physics step for each
		// 0.02 s of scaled time, Update, due coroutines and Invokes, OnGUI, then destroys and a load.
		public static void Frame(Action input = null)
		{
			frame++;
			Wake(true);
			input?.Invoke();
			double scaled = Time.timeScale / 60.0;
			now += scaled;
			for (fixedTime += scaled; fixedTime >= 0.02 - 1e-6; fixedTime -= 0.02) {
				Time.deltaTime = 0.02f;
				Pass("FixedUpdate");
				foreach (Rigidbody2D body in Active().Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null))
					body.transform.position += body.velocity * 0.02f;
			}
			Time.deltaTime = (float)scaled;
			Pass("Update");
			foreach (Routine r in routines.ToList())
				if (!r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (Due(r) && routines.Contains(r) && !Step(r))
					routines.Remove(r);
			foreach (Routine r in invokes.Where(Due).ToList()) {
				invokes.Remove(r);
				if (r.owner.gameObject.activeInHierarchy)
					Call(r.owner, Method(r.owner.GetType(), r.method));
			}
			GUI.drawn.Clear();
			Pass("OnGUI");
			clicked = null;
			Input.fed = new Touch[0];
			Input.escape = false;
			doomed.ForEach(Kill);
			doomed.Clear();
			if (pending >= 0)
				Open(pending);
		}

		public static void Wait(float seconds)
		{
			for (int i = Math.Max(1, (int)Math.Round(seconds * 60)); i > 0 && !quit; i--)
				Frame();
		}

		// A tap on an active, interactable button, or on a GUILayout button drawn in the last frame.
		public static bool Click(string name)
		{
			bool done = false;
			Frame(() => {
				Button b = Active().Select(g => g.GetComponent<Button>()).FirstOrDefault(x => x != null && x.name == name);
				if (b == null && GUI.drawn.Contains("[" + name + "]")) {
					clicked = name;
					done = true;
				} else if (b != null && b.interactable) {
					EventSystem.current.currentSelectedGameObject = b.gameObject;
					b.onClick.Invoke();
					done = true;
				}
			});
			return done;
		}

		public static void Drag(float dx, float dy) { Frame(() => Input.fed = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(dx, dy) } }); }

		public static void Tilt(float horizontal, float vertical)
		{
			Input.horizontal = horizontal;
			Input.vertical = vertical;
			Frame();
		}

		public static void Escape() { Frame(() => Input.escape = true); }

		// A new run: no objects, scenes, time or input, and PlayerPrefs read again from their file.
		public static void Reset()
		{
			objects.ToList().ForEach(Kill);
			routines.Clear();
			invokes.Clear();
			doomed.Clear();
			scenes.Clear();
			listed = 0;
			pending = -1;
			now = fixedTime = 0;
			quit = false;
			Time.timeScale = 1;
			AudioListener.pause = false;
			Input.horizontal = Input.vertical = 0;
			PlayerPrefs.file = null;
		}
	}
}
