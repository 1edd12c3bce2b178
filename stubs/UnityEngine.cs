// A stand-in for the game engine, written for this project from the scripts' calls: not the engine's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// This is only a null check, whereas Unity also treats destroyed objects as false.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
		/// <summary>
		/// Unity copies the original with all its components; this makes a new object holding only
		/// a Transform, ignores the rotation and prints one line.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			Console.WriteLine($"Instantiate {clone.name} {position}");
			return clone;
		}
	}

	public class GameObject : Object
	{
		// The loaded screen.
		public static List<GameObject> all = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public Transform transform;
		public GameObject(string name) { this.name = name; all.Add(this); transform = AddComponent<Transform>(); }
		public static GameObject Find(string name) => all.Find(g => g.name == name);
		/// <summary>
		/// Unity runs Awake as soon as a component is added; here the component is only
		/// constructed, and its Start waits for the next Frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public Collider2D collider2D => gameObject.GetComponent<Collider2D>();
	}

	public class Transform : Component { public Vector3 position; public Vector3 localScale = new Vector3(1, 1, 1); }
	public class Renderer : Component { public bool enabled = true; }
	public class SpriteRenderer : Renderer { public Sprite sprite; }
	public class Sprite : Object { }
	// A 1x1 world-unit box centred on its object's position.
	public class Collider2D : Component { public bool enabled = true; }

	public class MonoBehaviour : Component
	{
		static float now;
		static List<(float due, MonoBehaviour target, string method)> calls = new List<(float, MonoBehaviour, string)>();
		bool started;

		public void Invoke(string methodName, float time) => calls.Add((now + time, this, methodName));

		void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		// One frame of the engine's loop.
		public static void Frame(float deltaTime)
		{
			var live = GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in live.Where(b => !b.started)) { b.started = true; b.Call("Start"); }
			foreach (var b in live) b.Call("Update");
			// OnGUI runs once a frame here, while Unity calls it once per GUI event, usually more
			// than once a frame.
			foreach (var b in live) b.Call("OnGUI");
			now += deltaTime * Time.timeScale;
			foreach (var c in calls.Where(c => c.due <= now).ToList())
			{
				calls.Remove(c);
				if (GameObject.all.Contains(c.target.gameObject)) c.target.Call(c.method);
			}
		}
	}

	public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } }
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x}, {y}, {z})";
	}
	public struct Quaternion { public static Quaternion identity; }
	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	// An orthographic camera at the origin, 10 world units high.
	public class Camera
	{
		public static Camera main = new Camera();
		public Vector3 ScreenToWorldPoint(Vector2 p) => new Vector3((p.x - Screen.width / 2f) * 10 / Screen.height, (p.y - Screen.height / 2f) * 10 / Screen.height, 0);
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch { public Vector2 position; public TouchPhase phase; }
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint(Vector2 point) => GameObject.all.Select(g => g.GetComponent<Collider2D>())
			.FirstOrDefault(c => c && c.enabled && Math.Abs(point.x - c.transform.position.x) <= .5f && Math.Abs(point.y - c.transform.position.y) <= .5f);
	}

	public class GUIStyle { public int fontSize; }
	public class GUISkin { public GUIStyle label = new GUIStyle(); }
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static void Label(Rect r, string text) => Console.WriteLine($"GUI.Label {text} ({r.x}, {r.y}, {r.width}, {r.height}) size {skin.label.fontSize}");
	}

	public static class Screen { public static int width = 480, height = 800, sleepTimeout; }
	public static class SleepTimeout { public const int NeverSleep = -1; }

	// Kept as key=value lines in PlayerPrefs.txt in the working folder.
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, string> Read() => File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		public static int GetInt(string key) => Read().TryGetValue(key, out var v) ? int.Parse(v) : 0;
		public static void SetInt(string key, int value)
		{
			var prefs = Read();
			prefs[key] = value.ToString();
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class AudioListener
	{
		static float current = 1;
		public static float volume { get => current; set { current = value; Console.WriteLine("AudioListener.volume " + value); } }
	}

	public static class Time { public static float timeScale = 1; }

	public static class Application
	{
		/// <summary>
		/// This only prints; unlike Unity, nothing is unloaded and no new scene is built.
		/// </summary>
		public static void LoadLevel(int index) => Console.WriteLine("Application.LoadLevel " + index);
		public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}
}
