// Stand-in for the Unity engine, not the real one: its objects and components, with what the
// game's scripts and the host call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// The object or component goes at the end of the frame.
		/// </summary>
		public static void Destroy(Object target)
		{
			if (target != null)
			{
				Engine.doomed.Add(target);
			}
		}

		/// <summary>
		/// The components of that type on active objects.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.Live<T>().ToArray();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		internal virtual void Kill()
		{
			destroyed = true;
		}

		/// <summary>
		/// False for null and for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object target)
		{
			return target != null && !target.destroyed;
		}
	}

	public class GameObject : Object
	{
		public static readonly List<GameObject> all = new List<GameObject>();
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }

		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return all.Where(o => o.activeSelf && o.tag == tag).ToArray();
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Awake runs at once, or, while a scene is being built, once the whole scene stands.
		/// </summary>
		public Component AddComponent(System.Type type)
		{
			Component component = (Component)System.Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (Engine.awaking != null)
			{
				Engine.awaking.Add(component);
			}
			else
			{
				Engine.Call(component, "Awake");
			}
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Calls the method on every component that has it, private ones too.
		/// </summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				if (component)
				{
					Engine.Call(component, method, value);
				}
			}
		}

		internal override void Kill()
		{
			base.Kill();
			all.Remove(this);
			foreach (Component component in components)
			{
				component.destroyed = true;
			}
			foreach (GameObject child in all.Where(o => o.transform.parent == transform).ToArray())
			{
				child.Kill();
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal override void Kill()
		{
			base.Kill();
			gameObject.components.Remove(this);
		}
	}

	public class Transform : Component
	{
		Transform up;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return up; }
			set { Vector3 world = position; up = value; position = world; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(string method)
		{
			Engine.Call(this, method);
		}

		public void Invoke(string method, float delay)
		{
			Engine.Run(this, Later(method, delay));
		}

		IEnumerator Later(string method, float delay)
		{
			yield return new WaitForSeconds(delay);
			Engine.Call(this, method);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
	}

	/// <summary>
	/// A box of 1 x 1 around its object's position.
	/// </summary>
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Animator : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Engine.Print("sound " + name);
		}

		public void Stop()
		{
			isPlaying = false;
			Engine.Print("stop " + name);
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Engine.Print("particles " + name);
		}
	}

	public class Camera : Behaviour
	{
		public float aspect;

		public static Camera main { get { return GameObject.Find("Main Camera").GetComponent<Camera>(); } }

		/// <summary>
		/// A screen point is taken as the world point.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			return point;
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>
	/// Tapped while enabled, it sends its method's name to its target object.
	/// </summary>
	public class Button : MonoBehaviour
	{
		public GameObject target;
		public string method;

		protected void OnMouseDown()
		{
			if (enabled)
			{
				target.SendMessage(method);
			}
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
	}
}
