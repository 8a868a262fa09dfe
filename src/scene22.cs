/*
 * Plays a short scripted sequence driven by iTween completion callbacks on this object. Awake
 * snaps the girl to local x -8.06, and Start launches girl_wait, which waits a second and walks
 * her to x -0.38, where step1 stops the walk and enables the trolly collider. next1 then walks her
 * on to x 6.20, and step11 plays effects, waits one second and loads LoadingScene with number 3.
 */
using System.Collections;
using UnityEngine;

public class scene22 : MonoBehaviour
{
    private void Awake()
    {
        Debug.Log("chal rha hai");
        // A time of 0.01 seconds makes this move an almost instant placement at the starting x.
        iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", -8.06f, "easetype", iTween.EaseType.linear, "time", 0.01f, "islocal", true));
    }

    private void next1()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("nextbutton").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("nextbutton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("girl").GetComponent<Animator>().enabled = true;
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Play();
        // At speed 2, the walk from -0.38 to 6.20 covers 6.58 units and lasts about 3.3 seconds
        // before step11 is called.
        iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", 6.20f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true, "OnComplete", "step11", "OnCompleteTarget", gameObject));
    }

    private IEnumerator step11()
    {
        // Keeps the trolly collider off during the one second wait before the scene load.
        GameObject.Find("trolly").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("comp").GetComponent<AudioSource>().Play();
        GameObject.Find("power").GetComponent<ParticleSystem>().Play();
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        LoadingScene.SceneNumber = 3;
        Application.LoadLevel("LoadingScene");
    }

    private void Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopLeft);
        this.StartCoroutine("girl_wait");
    }

    private IEnumerator girl_wait()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Play();
        // From x -8.06 to -0.38 is 7.68 units, so at speed 2 this walk lasts about 3.8 seconds.
        iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", -0.38f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true, "OnComplete", "step1", "OnCompleteTarget", gameObject));
    }

    private void step1()
    {
        GameObject.Find("calltext1").GetComponent<Animator>().enabled = true;
        GameObject.Find("call").GetComponent<AudioSource>().Play();
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Stop();
        // The trolly collider is enabled only after the girl has arrived. Her Animator is switched
        // off so the walk animation halts, and next1 switches it back on.
        GameObject.Find("trolly").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("girl").GetComponent<Animator>().enabled = false;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape stores place_selected 1 and number 0, leaving the sequence at any point.
            GameManager.Instance.place_selected = 1;
            LoadingScene.SceneNumber = 0;
            Application.LoadLevel("LoadingScene");
        }
    }
}
