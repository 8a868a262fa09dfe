using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Script of the scene named "LoadingScene": it opens the scene whose build index is SceneNumber.
/// </summary>
public class LoadingScene : MonoBehaviour
{
	/// <summary>
	/// Set by every script before it loads this scene. 100 is the location menu, build index 1.
	/// </summary>
	public static int SceneNumber;

	void Start()
	{
		SceneManager.LoadScene(SceneNumber == 100 ? 1 : SceneNumber);
	}
}
