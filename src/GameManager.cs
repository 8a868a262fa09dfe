using UnityEngine;

/// <summary>
/// State shared by every scene: one object that lives for the whole game.
/// </summary>
public class GameManager
{
	public static readonly GameManager Instance = new GameManager();

	public int place_selected;
	/// <summary>
	/// Where the object that is dragged began, so that it can go back on release.
	/// </summary>
	public Vector3 old_position;
	/// <summary>
	/// How many items the shopping scene waits for.
	/// </summary>
	public int count;
}
