/*
 * Runs a timed sequence. Awake places and shrinks girll almost at once. Start, a coroutine, plays
 * the frying sound for three seconds and then walks the boy to x -3.32, and iTween calls step1
 * when he arrives. step1 stops the walk and, one second later, enables the fish's collider and
 * Animator with particles and sound. next1 plays effects, waits a second, destroys girll and loads
 * LoadingScene with number 100.
 */
using System;
using System.Collections;
using UnityEngine;

public class scene55 : MonoBehaviour
{
    private void Awake()
    {
        // Both tweens take 0.01 seconds, so girll is set to local (2.19, 0.24) at 0.8 scale almost
        // at once.
        iTween.MoveTo(GameObject.Find("girll"), iTween.Hash("x", 2.19f, "y", 0.24f, "easetype", iTween.EaseType.linear, "time", 0.01f, "islocal", true));
        iTween.ScaleTo(GameObject.Find("girll"), iTween.Hash("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.01f, "islocal", true));
    }

    private IEnumerator step1()
    {
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Stop();
        GameObject.Find("boy").GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(1f);
        // The fish's collider comes on only after the boy has stopped and one further second has
        // passed.
        GameObject.Find("fish").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("fish").GetComponent<Animator>().enabled = true;
        GameObject.Find("sholay").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ff").GetComponent<AudioSource>().Play();
    }

    private IEnumerator next1()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("comp").GetComponent<AudioSource>().Play();
        GameObject.Find("power").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        // girll is destroyed right before the scene load, after the one second of effects.
        UnityEngine.Object.Destroy(GameObject.Find("girll"));
        LoadingScene.SceneNumber = 100;
        Application.LoadLevel("LoadingScene");
    }

    /// <summary>
    /// Because Start returns IEnumerator, Unity runs it as a coroutine, so the three second wait
    /// delays only this sequence.
    /// </summary>
    private IEnumerator Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopRight);
        GameObject.Find("fryingsound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3f);
        GameObject.Find("fryingsound").GetComponent<AudioSource>().Stop();
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("boy"), iTween.Hash("x", -3.32f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true, "OnComplete", "step1", "OnCompleteTarget", gameObject));
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape stores place_selected 1 and number 0, then loads LoadingScene, whatever stage
            // the sequence has reached.
            GameManager.Instance.place_selected = 1;
            LoadingScene.SceneNumber = 0;
            Application.LoadLevel("LoadingScene");
        }
    }
}
