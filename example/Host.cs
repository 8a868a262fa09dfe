using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host example: it does the engine's part for the game's scripts. It loads scene 0 and feeds
/// the scripts the commands of shared/scenes.md, one a line, from standard input.
/// </summary>
public static class Host
{
	static Host()
	{
		Scenes.Register();
	}

	public static void Main()
	{
		Load(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	public static void Load(int index)
	{
		SceneManager.LoadScene(index);
		// The load is carried out at the end of the first frame, and Start runs in the second.
		Engine.Frame();
		Engine.Frame();
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		GameObject obj = null;
		if (words.Length > 1 && words[0] is "tap" or "drag" or "show")
		{
			obj = GameObject.all.OrderBy(o => !o.activeSelf).FirstOrDefault(o => o.name == words[1]);
			if (obj == null)
			{
				Engine.Print("no object " + words[1]);
				return;
			}
		}
		switch (words[0])
		{
			case "tap" when words.Length == 2:
				Press(obj, null);
				break;
			case "drag" when words.Length == 3:
				GameObject target = GameObject.Find(words[2]);
				if (target == null)
				{
					Engine.Print("no object " + words[2]);
					break;
				}
				Press(obj, target.transform.position);
				break;
			case "drag" when words.Length == 4 && Number(words[2], out float x) && Number(words[3], out float y):
				Press(obj, new Vector3(x, y, 0));
				break;
			case "escape" when words.Length == 1:
				Input.keyDown = KeyCode.Escape;
				Engine.Frame();
				Input.keyDown = KeyCode.None;
				break;
			case "wait" when words.Length == 2 && Number(words[1], out float seconds):
				for (int frame = (int)Math.Round(seconds / Engine.deltaTime); frame > 0; frame--)
				{
					Engine.Frame();
				}
				break;
			case "show" when words.Length == 2:
				Engine.Print(obj.name + " at " + obj.transform.position + ", parent " + (obj.transform.parent?.name ?? "none") + ", tag " + obj.tag
					+ (obj.activeSelf ? ", active: " : ", inactive: ") + string.Join(", ", obj.components.Select(State)));
				break;
			default:
				Engine.Print("unknown command: " + line.Trim());
				break;
		}
	}

	static bool Number(string text, out float value)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	/// <summary>
	/// The pointer goes down on the object, moves it to the point if one is given, a frame
	/// passes and the pointer comes up. Only an active object with an enabled collider takes it.
	/// </summary>
	static void Press(GameObject obj, Vector3? to)
	{
		Collider collider = obj.GetComponent<Collider>();
		if (!obj.activeSelf || !collider || !collider.enabled)
		{
			return;
		}
		Input.mousePosition = obj.transform.position;
		obj.SendMessage("OnMouseDown");
		if (to != null)
		{
			Input.mousePosition = to.Value;
			obj.SendMessage("OnMouseDrag");
		}
		Engine.Frame();
		obj.SendMessage("OnMouseUp");
	}

	static string State(Component component)
	{
		object enabled = component.GetType().GetField("enabled")?.GetValue(component);
		object playing = component.GetType().GetField("isPlaying")?.GetValue(component);
		return component.GetType().Name + (enabled is false ? " off" : enabled is true ? " on" : "") + (playing is true ? " playing" : "");
	}
}
