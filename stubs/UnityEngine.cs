// Stand-in for the Unity engine: a plain player loop and only the members that UIManager, the
// game's classes and the host (example/) call. The host builds the scene and calls Frame().
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		class Routine {
			public IEnumerator body;
			public int frame;
			public float wait;
		}

		internal static List<MonoBehaviour> all = new List<MonoBehaviour>();
		static List<Routine> routines = new List<Routine>();
		bool awoken, started;

		public void StartCoroutine(IEnumerator body) {
			Routine routine = new Routine { body = body };
			routines.Add(routine);
			Step(routine);
		}

		public void StartCoroutine(string method) {
			StartCoroutine((IEnumerator)Call(method));
		}

		object Call(string method) {
			MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return found == null ? null : found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		static void Step(Routine routine) {
			if (!routine.body.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			routine.frame = Time.frameCount;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.wait = wait == null ? 0 : wait.seconds;
		}

		static bool Ready(Routine routine) {
			AsyncOperation operation = routine.body.Current as AsyncOperation;
			if (operation != null) {
				return operation.isDone;
			}
			routine.wait -= Time.deltaTime;
			return routine.wait <= 0;
		}

		internal static void Clear() {
			all.Clear();
			routines.Clear();
		}

		public static void Frame() {
			Time.frameCount++;
			foreach (MonoBehaviour behaviour in all.ToArray()) {
				// Only the object's own activeSelf is checked, so an active child of an inactive
				// parent still wakes and updates here, unlike Unity.
				if (behaviour.gameObject.activeSelf && !behaviour.awoken) {
					behaviour.awoken = true;
					behaviour.Call("Awake");
				}
			}
			foreach (MonoBehaviour behaviour in all.ToArray()) {
				if (behaviour.gameObject.activeSelf && behaviour.enabled && !behaviour.started) {
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			foreach (MonoBehaviour behaviour in all.ToArray()) {
				if (behaviour.gameObject.activeSelf && behaviour.enabled) {
					behaviour.Call("Update");
				}
			}
			foreach (Routine routine in routines.ToArray()) {
				if (routine.frame < Time.frameCount && Ready(routine)) {
					Step(routine);
				}
			}
			Input.down = KeyCode.None;
		}
	}

	public class GameObject {
		public string name;
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour) {
				MonoBehaviour.all.Add(component as MonoBehaviour);
			}
			return component;
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		List<Transform> children = new List<Transform>();

		public Transform GetChild(int index) {
			return children[index];
		}

		public void SetParent(Transform parent) {
			parent.children.Add(this);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x * (1 - t) + b.x * t, a.y * (1 - t) + b.y * t, a.z * (1 - t) + b.z * t);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static int frameCount;
		/// <summary>
		/// Gives a fixed 1/60 second scaled by timeScale, so every frame lasts the same; Unity
		/// reports the measured time of the last frame.
		/// </summary>
		public static float deltaTime { get { return timeScale / 60; } }
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static KeyCode down;

		public static bool GetKeyDown(KeyCode key) {
			return key == down;
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork }
	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application {
		public static int targetFrameRate, loadedLevel;
		public static NetworkReachability internetReachability;
		public static RuntimePlatform platform;
		public static string[] levels = { "StartScene" };
		public static Action buildStartScene;
		public static bool hasQuit;
		public static string loadedLevelName { get { return levels[loadedLevel]; } }

		/// <summary>
		/// Only index 0 clears the behaviours and rebuilds a scene, at once. Any other index just
		/// changes loadedLevel and keeps every object, while Unity replaces the scene.
		/// </summary>
		public static void LoadLevel(int index) {
			loadedLevel = index;
			if (index == 0) {
				MonoBehaviour.Clear();
				buildStartScene();
			}
		}

		public static void LoadLevel(string name) {
			LoadLevel(Array.IndexOf(levels, name));
		}

		public static AsyncOperation LoadLevelAsync(string name) {
			LoadLevel(name);
			return new AsyncOperation();
		}

		public static void Quit() {
			hasQuit = true;
			Console.WriteLine("Quit");
		}

		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class AsyncOperation {
		int frame = Time.frameCount;
		public bool isDone { get { return Time.frameCount > frame; } }
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class PlayerPrefs {
		const string path = "PlayerPrefs.txt";
		/// <summary>
		/// Prefs live in PlayerPrefs.txt in the working directory, one key=value per line,
		/// rewritten on every set; Unity keeps them in a platform store and writes them on quit or
		/// Save.
		/// </summary>
		static Dictionary<string, string> prefs = File.Exists(path)
			? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		public static bool HasKey(string key) {
			return prefs.ContainsKey(key);
		}

		public static int GetInt(string key) {
			return HasKey(key) ? int.Parse(prefs[key]) : 0;
		}

		public static string GetString(string key) {
			return prefs.GetValueOrDefault(key, "");
		}

		public static void SetInt(string key, int value) {
			SetString(key, value.ToString());
		}

		public static void SetString(string key, string value) {
			prefs[key] = value;
			Save();
		}

		public static void DeleteAll() {
			prefs.Clear();
			Save();
		}

		static void Save() {
			File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}
}
