// Stand-in for the Unity engine (UnityEngine), which no registry serves: only the members that src/ calls,
// plus what the example and tests need to build a scene and run it (AddComponent, Input.Tap, PlayerLoop).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		/// <summary>
		/// Destruction happens at once in this stub. Unity destroys the object only after the
		/// current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject.scene.Remove(obj as GameObject);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active; }
		}

		public void SetActive(bool value)
		{
			if (active && !value)
				foreach (Component c in components)
					c.Send("OnDisable");
			active = value;
		}

		/// <summary>
		/// This stub sends no Awake or OnEnable here. Unity calls both when a component is added to
		/// an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return scene.Find(g => g.active && g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		// Unity calls the scripts' messages by name, private or not.
		internal void Send(string method)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(this, null);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.After(time, () => Send(methodName));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Step(routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		// No transforms here: the texture covers its pixel inset.
		public Rect GetScreenRect()
		{
			return pixelInset;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Vector2
	{
		public float x, y;
	}

	public struct Vector3
	{
		public float x, y, z;

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2 { x = v.x, y = v.y };
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool tapped;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && tapped;
		}

		// A finger on the screen at (x, y), seen by the next frame only.
		public static void Tap(float x, float y)
		{
			mousePosition = new Vector3 { x = x, y = y };
			tapped = true;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The screen has a fixed size in this stub, whereas Unity reports the real screen.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		}

		public static string GetString(string key)
		{
			return prefs.TryGetValue(key, out object v) && v is string s ? s : "";
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// The engine's part: frames of a fixed length of game time. A script on an active object gets Start on its
	// first frame and Update on every frame; then the Invoke'd methods and coroutines whose time has come run.
	public static class PlayerLoop
	{
		const float deltaTime = 1f / 32;
		static float time;
		static List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();

		internal static void After(float seconds, Action action)
		{
			timers.Add(new KeyValuePair<float, Action>(time + seconds, action));
		}

		// Runs a coroutine to its next yield; it goes on once its WaitForSeconds has passed.
		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				After(routine.Current is WaitForSeconds w ? w.seconds : 0, () => Step(routine));
		}

		public static void Run(float seconds)
		{
			for (float end = time + seconds; time <= end; time += deltaTime)
			{
				foreach (GameObject g in GameObject.scene.ToArray())
					foreach (Component c in g.components.ToArray())
						if (c is MonoBehaviour m && g.activeInHierarchy)
						{
							if (!m.started)
							{
								m.started = true;
								m.Send("Start");
							}
							m.Send("Update");
						}
				foreach (KeyValuePair<float, Action> t in timers.ToArray())
					if (t.Key <= time)
					{
						timers.Remove(t);
						t.Value();
					}
				Input.tapped = false;
			}
		}

		public static void Clear()
		{
			GameObject.scene.Clear();
			timers.Clear();
			time = 0;
			Input.tapped = false;
		}
	}
}
