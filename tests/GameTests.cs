/*
 * Each test loads a scene through Host.Load and drives it with the host's own commands. Every
 * printed engine line is captured in lines, and the assertions read that list and the live
 * objects. Engine state is static, so tests run one at a time. Each Load replaces every object not
 * marked to be kept.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is shared state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each part of the game, run through the host's scenes and commands as the program runs it.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Waits, drags each of the six things onto basket, then waits again; both kitchen tests share
	/// this sequence.
	/// </summary>
	static readonly string[] basket = { "wait 1", "drag bread basket", "drag chickenslice basket", "drag egg basket", "drag cuter basket", "drag bottle basket", "drag plates basket", "wait 2" };

	readonly List<string> lines = new List<string>();

	public GameTests()
	{
		// xUnit makes a new instance for each test, so lines starts empty every time.
		Engine.output = lines.Add;
	}

	void Play(int scene, params string[] commands)
	{
		// Host.Load runs two frames, so the scene is built and Start has run before the first
		// command.
		Host.Load(scene);
		Run(commands);
	}

	static void Run(IEnumerable<string> commands)
	{
		foreach (string command in commands)
		{
			Host.Run(command);
		}
	}

	static void Run(params string[] commands)
	{
		// The cast is needed because a string[] would bind back to this params overload and
		// recurse.
		Run((IEnumerable<string>)commands);
	}

	static T Get<T>(string name)
	{
		// GameObject.Find returns null for a missing or inactive name, so a bad name fails here.
		return GameObject.Find(name).GetComponent<T>();
	}

	string Scene()
	{
		// This throws if no scene has loaded yet; otherwise it gives the latest scene.
		return lines.Last(line => line.StartsWith("scene "));
	}

	[Fact]
	public void MainMenuOpensTheStoreAndThenTheLocationMenu()
	{
		Play(0, "tap rateus", "wait 1", "tap play", "wait 1", "tap back", "wait 1");
		Assert.Contains("url https://play.google.com/store/apps/details?id=com.example.cleaninggame", lines);
		// Every move between menus passes through LoadingScene.
		Assert.Equal(new[] { "scene mainscene", "scene LoadingScene", "scene scene11", "scene LoadingScene", "scene mainscene" }, lines.Where(line => line.StartsWith("scene ")));
		// GameObject.all also holds inactive objects, so this counts every bgsound that still
		// exists.
		Assert.Single(GameObject.all, o => o.name == "bgsound");
	}

	[Fact]
	public void PlaceButtonTicksTurnsOffAndOpensItsScene()
	{
		Play(1, "tap s4");
		Assert.True(Get<SpriteRenderer>("tick4").enabled);
		// At 0.02 seconds a frame, "wait 1" runs 50 frames.
		Run("tap s4", "wait 1");
		Assert.Equal(1, lines.Count(line => line == "sound ssound"));
		Assert.Equal("scene scene55", Scene());
		Play(1, "tap back", "wait 1");
		Assert.Equal("scene mainscene", Scene());
	}

	[Fact]
	public void WalkInScenesLeadToTheShop()
	{
		Play(2, "wait 6");
		// The last argument makes xUnit compare after rounding to two decimals.
		Assert.Equal(-0.38, Get<Transform>("girl").position.x, 2);
		Assert.True(Get<BoxCollider>("trolly").enabled);
		Run("tap nextbutton", "wait 6");
		Assert.Equal("scene scene33", Scene());
		Run("wait 6", "tap nextbutton", "wait 6");
		Assert.Equal("scene Scene4", Scene());
	}

	[Fact]
	public void ShopCountsEachItemOnceAndNextComesAfterTheLast()
	{
		Play(4, "drag item1 boxCollider");
		Assert.DoesNotContain("count= 1", lines);
		// item1 is dragged three times, yet the count lines checked below show it counted once.
		Run("wait 4", "drag item1 boxCollider", "drag item1 boxCollider", "drag item2 boxCollider", "drag item3 boxCollider", "wait 6");
		Assert.Equal(8, Get<Transform>("nextbutton").position.y);
		Run("drag item4 boxCollider", "wait 6");
		Assert.Equal(new[] { "count= 1", "count= 2", "count= 3", "count= 4" }, lines.Where(line => line.StartsWith("count")));
		// Exactly one of txt1 to txt5 must still be active.
		Assert.Single(Enumerable.Range(1, 5), i => GameObject.Find("txt" + i) != null);
		Assert.Equal(-2.43, Get<Transform>("nextbutton").position.y, 2);
		Run("tap nextbutton", "wait 2");
		Assert.Equal("scene scene55", Scene());
	}

	[Fact]
	public void FishTakesNoTapUntilTheBoyArrives()
	{
		Play(6, "tap fish", "wait 10");
		Assert.DoesNotContain("sound click", lines);
		Run("tap fish", "wait 2");
		Assert.Equal("scene scene11", Scene());
	}

	[Fact]
	public void KitchenStepsInOrderThenFridgeAndNext()
	{
		Play(7, basket);
		Run(Enumerable.Range(1, 4).Select(i => "drag basen" + i + " basenObject").Append("wait 2"));
		Run(Enumerable.Range(1, 4).Select(i => "drag fridge" + i + " frigeObject").Append("tap fridgebtn"));
		Assert.True(Get<SpriteRenderer>("window2").enabled);
		Run("tap fridgebtn");
		Assert.True(Get<SpriteRenderer>("window3").enabled);
		Run("wait 3", "tap nxtbtn", "wait 1");
		Assert.Equal("scene scene11", Scene());
	}

	[Fact]
	public void KitchenIgnoresAnOffButtonAndAWrongTag()
	{
		Play(7, "tap fridgebtn");
		Assert.DoesNotContain("particles fridgepart", lines);
		Run(basket);
		lines.Clear();
		Run("drag basen1 basket", "wait 2");
		Assert.DoesNotContain(lines, line => line.StartsWith("count"));
		Assert.True(Get<BoxCollider>("basen1").enabled);
	}

	[Fact]
	public void BathroomToolSoundsWhileHeldAndGoesBack()
	{
		// The four-word drag moves the tool to (1, 1) and releases it after one frame.
		Play(8, "drag dust-cleaner 1 1");
		Assert.Equal(new[] { "sound dragsound", "sound machinesound", "stop machinesound" }, lines.SkipWhile(line => line != "sound dragsound"));
		Assert.Equal("(-6, 3, 0)", Get<Transform>("dust-cleaner").position.ToString());
		Run("tap next", "wait 1");
		Assert.Equal("scene wheel", Scene());
	}

	[Fact]
	public void WheelTurnsWhilePressedAndGoesBack()
	{
		// Sending the messages directly lets no frame pass between them, and lets the position
		// change by hand in between.
		Host.Load(9);
		GameObject round = GameObject.Find("round");
		round.SendMessage("OnMouseDown");
		Assert.True(Get<Animator>("round").enabled && Get<AudioSource>("weel").isPlaying);
		round.transform.position = new Vector3(5, 5, 0);
		round.SendMessage("OnMouseUp");
		Assert.False(Get<Animator>("round").enabled || Get<AudioSource>("weel").isPlaying);
		Assert.Equal("(3, 0, 0)", round.transform.position.ToString());
		GameObject hand = GameObject.Find("hand");
		// No scene is being built at this point, so the new mouse_down component wakes at once.
		hand.AddComponent<mouse_down>();
		hand.SendMessage("OnMouseDown");
		hand.SendMessage("OnMouseUp");
		Assert.Equal("(0, 0, 0)", hand.transform.position.ToString());
	}

	[Fact]
	public void EscapeGoesBackOneMenu()
	{
		// escape holds the key down for one frame only.
		Play(2, "escape", "wait 1");
		Assert.Equal("scene mainscene", Scene());
		Play(7, "escape", "wait 1");
		Assert.Equal("scene scene11", Scene());
	}
}
