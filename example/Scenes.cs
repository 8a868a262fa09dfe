/*
 * Builds every scene of the game from the compact string entries in list. Register hands
 * SceneManager one builder per entry, and the entry's position becomes its build index.
 * SceneManager.Open later runs Build while it collects new components, so no Awake runs until the
 * whole scene stands. Build creates the objects and their components first, and wires button
 * targets afterwards, so a button may name any object in its scene. The last step fills Scene4's
 * text list before Scene4's own Awake can read it.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each scene's objects, in the build order of shared/scenes.md, and the builders that lay them
/// out for the engine stand-in.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// A scene is its name, then one entry for a group of objects: "name[:x:y],... [#tag]
	/// Component ...". A component ending in "-" starts off; "Component>object.method" is a button
	/// that sends the method to the object, and a button object gets a BoxCollider if it has none.
	/// </summary>
	static readonly string[][] list =
	{
		new[] { "mainscene", "menu mainscene", "bgsound,click AudioSource", "hit1,hit2,hit3 ParticleSystem", "title",
			"play tk2dButton>menu.play1", "rateus tk2dButton>menu.rateus1", "moregames tk2dButton>menu.moregames1" },
		new[] { "scene11", "menu scene11", "ssound AudioSource", "hit1,hit2,hit3,hit4,hit5,hit6,hitnext1 ParticleSystem",
			"s1 tk2dButton>menu.s11", "s2 tk2dButton>menu.s22", "s3 tk2dButton>menu.s33", "s4 tk2dButton>menu.s44",
			"s5 tk2dButton>menu.s55", "s6 tk2dButton>menu.s66", "tick1,tick2,tick3,tick4,tick5,tick6 SpriteRenderer-", "select",
			"back tk2dButton>menu.next111" },
		WalkIn("scene22"),
		WalkIn("scene33"),
		new[] { "Scene4", "boxCollider:0.37:-0.59 BoxCollider Scene4", "txt1,txt2,txt3,txt4,txt5", "girl Animator",
			"trolly:0.37:-1.5 BoxCollider collider_trolly", "main", "hand SpriteRenderer-",
			"item1:-6:3,item2:-4:3,item3:-2:3,item4:0:3 #shopp BoxCollider-",
			"nextbutton:0:8 SpriteRenderer tk2dButton>boxCollider.next1",
			"walkingsound,sparkle,pricesound,click,comp,dragsound AudioSource", "gud1,hit1,power ParticleSystem" },
		new[] { "LoadingScene", "loading LoadingScene" },
		new[] { "scene55", "scene scene55", "girll", "boy:8:0 Animator", "fish BoxCollider- Animator- tk2dButton>scene.next1",
			"fryingsound,walkingsound,ff,click,comp AudioSource", "sholay,hit1,power ParticleSystem" },
		new[] { "kitchen", "basket:-8:-2.47,basenObject:3:-2,frigeObject:6:1 BoxCollider- kitchen_scene",
			"bread:-6:3,chickenslice:-4:3,egg:-2:3,cuter:0:3,bottle:2:3,plates:4:3 #things BoxCollider Animator- bath_drag",
			"basen1:-6:0,basen2:-4:0,basen3:-2:0,basen4:0:0 #basen BoxCollider- Animator- bath_drag",
			"fridge1:-6:-5,fridge2:-4:-5,fridge3:-2:-5,fridge4:0:-5 #fridge BoxCollider- Animator- bath_drag",
			"fridge SpriteRenderer", "window2,window3,hand,hand1,hand2,hand3,hand4 SpriteRenderer-",
			"fridgebtn Button->basket.fridgebtn", "nxtbtn:800:0 Button>basket.nxtbtn", "back tk2dButton>basket.next111",
			"clicksound,sparksound,dragsound AudioSource", "hitnext1,basketpart,basenpart,fridgepart ParticleSystem" },
		new[] { "bathroom", "scene bathroom_main",
			"dust-cleaner:-6:3,wall-dust-remover:-4:3,wiper:-2:3,web-remover:0:3,dust-remover:2:3,fungus-remover:4:3 BoxCollider bath_drag",
			"hand SpriteRenderer-", "dragsound,machinesound,rub,clicksound AudioSource", "hitnext,hitnext1 ParticleSystem",
			"next tk2dButton>scene.next11", "back tk2dButton>scene.next111" },
		new[] { "wheel", "round:3:0 BoxCollider Animator- mouse_down", "hand SpriteRenderer", "weel AudioSource" },
	};

	/// <summary>
	/// The script name serves as both the scene name and the component on the object "scene". For
	/// example, WalkIn("scene22") yields a scene "scene22" whose "scene" object carries a scene22
	/// component.
	/// </summary>
	static string[] WalkIn(string script)
	{
		return new[] { script, "scene " + script, "girl Animator", "trolly BoxCollider-", "nextbutton SpriteRenderer tk2dButton>scene.next1",
			"calltext1 Animator-", "walkingsound,click,comp,call AudioSource", "hit1,power ParticleSystem" };
	}

	/// <summary>
	/// Registers every scene with the engine stand-in, by name and build index.
	/// </summary>
	public static void Register()
	{
		// The build index is the position in list: mainscene is 0, scene11 is 1, and so on up to
		// wheel, which is 9.
		foreach (string[] scene in list)
		{
			SceneManager.Add(scene[0], () => Build(scene));
		}
	}

	static void Build(string[] scene)
	{
		// The camera is made first under this exact name, because Camera.main finds it with
		// GameObject.Find.
		new GameObject("Main Camera").AddComponent<Camera>();
		// Type names are looked up only in this assembly: first bare, then under UnityEngine, then
		// under UnityEngine.UI. A name that matches none of these gives null, and AddComponent
		// cannot create that.
		System.Reflection.Assembly game = typeof(GameManager).Assembly;
		// Buttons are wired after every object exists, because GameObject.Find only sees objects
		// already made.
		List<(Button, string)> buttons = new List<(Button, string)>();
		foreach (string[] words in scene.Skip(1).Select(entry => entry.Split(' ')))
		{
			// Every comma-separated name becomes its own object carrying the same components. For
			// example, "item1:-6:3" splits into three parts.
			foreach (string[] place in words[0].Split(',').Select(name => name.Split(':')))
			{
				GameObject obj = new GameObject(place[0]);
				// A name without both coordinates keeps the default position of (0, 0, 0).
				if (place.Length == 3)
				{
					// The invariant culture parses "-0.59" the same on every machine.
					obj.transform.position = new Vector3(float.Parse(place[1], CultureInfo.InvariantCulture), float.Parse(place[2], CultureInfo.InvariantCulture), 0);
				}
				foreach (string word in words.Skip(1))
				{
					if (word[0] == '#')
					{
						// The tag may stand anywhere after the names, and continue keeps it from
						// being read as a component.
						obj.tag = word.Substring(1);
						continue;
					}
					string[] part = word.Split('>');
					// For "Button->basket.fridgebtn", the type is "Button", it starts disabled,
					// and part[1] is "basket.fridgebtn".
					string type = part[0].TrimEnd('-');
					Component component = obj.AddComponent(game.GetType(type) ?? game.GetType("UnityEngine." + type) ?? game.GetType("UnityEngine.UI." + type));
					if (part[0].EndsWith("-"))
					{
						// Only types that declare a public enabled field may carry "-"; for any
						// other type, GetField returns null.
						component.GetType().GetField("enabled").SetValue(component, false);
					}
					if (part.Length > 1)
					{
						// The cast means ">" is allowed only on Button or a type derived from it,
						// such as tk2dButton.
						buttons.Add(((Button)component, part[1]));
					}
				}
				// This checks the whole entry, after its components are added. A group with a
				// button therefore gets a box only where none is listed. "fish BoxCollider-" keeps
				// its disabled box, so Press ignores taps on it.
				if (words.Any(word => word.Contains('>')) && !obj.GetComponent<Collider>())
				{
					obj.AddComponent<BoxCollider>();
				}
			}
		}
		foreach ((Button button, string to) in buttons)
		{
			// The text before the dot names the target object, and the text after it names the
			// method.
			button.target = GameObject.Find(to.Split('.')[0]);
			button.method = to.Split('.')[1];
		}
		if (scene[0] == "Scene4")
		{
			// Awake has not run yet, so Scene4 sees txt1 to txt5 in that order when it wakes.
			GameObject.Find("boxCollider").GetComponent<Scene4>().listoftxt.AddRange(Enumerable.Range(1, 5).Select(i => GameObject.Find("txt" + i)));
		}
	}
}
