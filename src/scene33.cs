/*
 * Stages a sequence in which iTween callbacks pass control between methods. Awake puts the girl at
 * local x -8.06, and girl_wait, started from Start, walks her to x -0.38 after one second. Its
 * callback step1 enables the trolly collider. next1 sends her on to x 6.20, and step11 then plays
 * effects, waits a second and loads LoadingScene with number 4.
 */
using System.Collections;
using UnityEngine;

public class scene33 : MonoBehaviour
{
    private void Awake()
    {
        Debug.Log("chal rha hai");
        // Using a 0.01 second time here places the girl almost at once, before the walk begins.
        iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", -8.06f, "easetype", iTween.EaseType.linear, "time", 0.01f, "islocal", true));
    }

    private void next1()
    {
        // The trolly collider goes off at the start of next1, so it stays off through the walk and
        // through the wait in step11.
        GameObject.Find("trolly").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("nextbutton").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("nextbutton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("girl").GetComponent<Animator>().enabled = true;
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Play();
        // The walk from -0.38 to 6.20 is 6.58 units, about 3.3 seconds at speed 2, after which
        // step11 runs.
        iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", 6.20f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true, "OnComplete", "step11", "OnCompleteTarget", gameObject));
    }

    private IEnumerator step11()
    {
        GameObject.Find("comp").GetComponent<AudioSource>().Play();
        GameObject.Find("power").GetComponent<ParticleSystem>().Play();
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
        // The only place this sequence stores a number; 4 is the target passed on through
        // LoadingScene.
        LoadingScene.SceneNumber = 4;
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
        // The walk from -8.06 to -0.38 is 7.68 units, so step1 fires after about 3.8 seconds.
        iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", -0.38f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true, "OnComplete", "step1", "OnCompleteTarget", gameObject));
    }

    private void step1()
    {
        GameObject.Find("calltext1").GetComponent<Animator>().enabled = true;
        GameObject.Find("call").GetComponent<AudioSource>().Play();
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Stop();
        // The trolly is given a collider only once the walk has ended and the walking sound stops.
        GameObject.Find("trolly").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("girl").GetComponent<Animator>().enabled = false;
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape stores place_selected 1 and number 0, then loads LoadingScene.
            GameManager.Instance.place_selected = 1;
            LoadingScene.SceneNumber = 0;
            Application.LoadLevel("LoadingScene");
        }
    }
}
