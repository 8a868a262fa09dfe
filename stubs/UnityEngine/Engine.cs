// Stand-in for the Unity engine, not the real one: the frame loop that the host drives, scene
// loading, and the small static services that the game's scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		public const float deltaTime = 0.02f;
		public static float time;
		/// <summary>
		/// Where the engine's lines go: scene, sound, stop, particles, url, banner and Debug.Log.
		/// </summary>
		public static System.Action<string> output = System.Console.WriteLine;
		internal static List<Component> awaking;
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void Print(string line)
		{
			output(line);
		}

		/// <summary>
		/// One frame: Start and then Update on enabled behaviours of active objects, the coroutines
		/// that are due, OnTriggerEnter for boxes that came to overlap, the destroys, and a pending
		/// scene load.
		/// </summary>
		public static void Frame()
		{
			time += deltaTime;
			foreach (MonoBehaviour behaviour in Live<MonoBehaviour>().Where(b => b.enabled && !b.started).ToArray())
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Live<MonoBehaviour>().Where(b => b.enabled).ToArray())
			{
				Call(behaviour, "Update");
			}
			foreach (Routine routine in routines.ToArray())
			{
				if ((!routine.owner || routine.wake <= time + 0.001f) && !routine.Step())
				{
					routines.Remove(routine);
				}
			}
			Collider[] boxes = Live<Collider>().Where(c => c.enabled).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Length; i++)
			{
				for (int j = i + 1; j < boxes.Length; j++)
				{
					Vector3 gap = boxes[i].transform.position - boxes[j].transform.position;
					if (System.Math.Abs(gap.x) < 1 && System.Math.Abs(gap.y) < 1 && now.Add((boxes[i], boxes[j])) && !touching.Contains((boxes[i], boxes[j])))
					{
						boxes[i].gameObject.SendMessage("OnTriggerEnter", boxes[j]);
						boxes[j].gameObject.SendMessage("OnTriggerEnter", boxes[i]);
					}
				}
			}
			touching = now;
			foreach (Object target in doomed.ToArray())
			{
				target.Kill();
			}
			doomed.Clear();
			SceneManager.Open();
		}

		internal static IEnumerable<T> Live<T>()
		{
			return GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>();
		}

		/// <summary>
		/// Calls a method of a component by name, private ones too, and runs it as a coroutine
		/// when it returns IEnumerator. A component without that method is passed over.
		/// </summary>
		internal static void Call(Component component, string method, object value = null)
		{
			MethodInfo found = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			object result = found?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : new[] { value }, null);
			if (result is IEnumerator steps)
			{
				Run((MonoBehaviour)component, steps);
			}
		}

		internal static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			if (routine.Step())
			{
				routines.Add(routine);
			}
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wake;

			/// <summary>
			/// Runs to the next yield; false once the coroutine or its owner has ended.
			/// </summary>
			public bool Step()
			{
				if (!owner || !steps.MoveNext())
				{
					return false;
				}
				wake = time + (steps.Current is WaitForSeconds wait ? wait.seconds : deltaTime);
				return true;
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }

		public override string ToString()
		{
			return System.FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		/// <summary>
		/// The key that is down in this frame, set by the host.
		/// </summary>
		public static KeyCode keyDown;

		public static bool GetKeyDown(KeyCode key)
		{
			return keyDown == key;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print(message.ToString());
		}
	}

	public static class Random
	{
		static readonly System.Random numbers = new System.Random();

		public static int Range(int min, int max)
		{
			return numbers.Next(min, max);
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}

		public static void OpenURL(string url)
		{
			Engine.Print("url " + url);
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class RequireComponent : System.Attribute
	{
		public RequireComponent(System.Type type)
		{
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static readonly List<(string name, System.Action build)> scenes = new List<(string name, System.Action build)>();
		static int pending = -1;

		/// <summary>
		/// Registers a scene's builder; the build index is the order of registering.
		/// </summary>
		public static void Add(string name, System.Action build)
		{
			scenes.Add((name, build));
		}

		public static void LoadScene(string name)
		{
			LoadScene(scenes.FindIndex(s => s.name == name));
		}

		/// <summary>
		/// The load is carried out at the end of the frame.
		/// </summary>
		public static void LoadScene(int index)
		{
			pending = index;
		}

		internal static void Open()
		{
			if (pending < 0)
			{
				return;
			}
			(string name, System.Action build) = scenes[pending];
			pending = -1;
			foreach (GameObject old in GameObject.all.ToArray())
			{
				if (!old.kept)
				{
					old.Kill();
				}
			}
			Engine.awaking = new List<Component>();
			build();
			List<Component> born = Engine.awaking;
			Engine.awaking = null;
			Engine.Print("scene " + name);
			foreach (Component component in born)
			{
				Engine.Call(component, "Awake");
			}
		}
	}
}
