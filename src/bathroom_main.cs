/*
 * Sets the camera aspect and a bottom banner on start. Two handlers play a click sound and a
 * particle effect, then go through "LoadingScene" with a chosen scene number. Escape sets
 * place_selected to 1 and takes scene number 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class bathroom_main : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
	}

	void next11()
	{
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		GameObject.Find("hitnext").GetComponent<ParticleSystem>().Play();
		LoadingScene.SceneNumber=9;
		SceneManager.LoadScene("LoadingScene");
	}

	/// <summary>
	/// Differs from next11 only in its particle object, "hitnext1", and its scene number, 100
	/// instead of 9.
	/// </summary>
	void next111()
	{
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		GameObject.Find("hitnext1").GetComponent<ParticleSystem>().Play();
		LoadingScene.SceneNumber=100;
		SceneManager.LoadScene("LoadingScene");
	}
	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GameManager.Instance.place_selected=1;
			LoadingScene.SceneNumber=1;
			Application.LoadLevel("LoadingScene");
		}
	}

}
