/*
 * Runs a selection screen. Start fixes the camera aspect, shows a banner through DorbeVan and
 * starts two iTween animations. Each of the s11 to s66 coroutines answers one choice: it plays
 * sound and particles, stores a target number in LoadingScene.SceneNumber and then loads the scene
 * named LoadingScene. The six choices store 2, 3, 4, 6, 7 and 8 in that order, while next111 and
 * the Escape key both store 0. Every object is looked up by name with GameObject.Find, so a
 * missing name gives null and the GetComponent call on it throws.
 */
using System.Collections;
using UnityEngine;

public class scene11 : MonoBehaviour
{
    /// <summary>
    /// Stores 0 and loads at once with no wait, going through SceneManager.LoadScene where the
    /// coroutines use Application.LoadLevel; both take the scene by name.
    /// </summary>
    private void next111()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hitnext1").GetComponent<ParticleSystem>().Play();
        LoadingScene.SceneNumber = 0;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }

    private IEnumerator s11()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        // The button component is disabled and the tick sprite shown before the 0.3 second wait,
        // so the chosen entry is marked while the scene change is pending.
        GameObject.Find("s1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tick1").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        // The first choice stores 2, and the next five coroutines repeat this pattern with their
        // own object names and numbers.
        LoadingScene.SceneNumber = 2;
        Application.LoadLevel("LoadingScene");
    }

    private IEnumerator s22()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("s2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tick2").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        LoadingScene.SceneNumber = 3;
        Application.LoadLevel("LoadingScene");
    }

    private IEnumerator s33()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("s3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tick3").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        LoadingScene.SceneNumber = 4;
        Application.LoadLevel("LoadingScene");
    }

    private IEnumerator s44()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit4").GetComponent<ParticleSystem>().Play();
        GameObject.Find("s4").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tick4").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        LoadingScene.SceneNumber = 6;
        Application.LoadLevel("LoadingScene");
    }

    private IEnumerator s55()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit5").GetComponent<ParticleSystem>().Play();
        GameObject.Find("s5").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tick5").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        LoadingScene.SceneNumber = 7;
        Application.LoadLevel("LoadingScene");
    }

    private IEnumerator s66()
    {
        GameObject.Find("ssound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit6").GetComponent<ParticleSystem>().Play();
        GameObject.Find("s6").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tick6").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        LoadingScene.SceneNumber = 8;
        Application.LoadLevel("LoadingScene");
    }

    private void Start()
    {
        // Forces a 3:2 width-to-height ratio on the main camera whatever the screen shape.
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopRight);
        // Given a speed of 2 instead of a time, iTween works out the duration from the distance to
        // y 2.42 and bounces at both ends of the move.
        iTween.MoveTo(GameObject.Find("select"), iTween.Hash("y", 2.42f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 2f));
        // With pingPong looping, "back" turns to z 10 at 100 degrees per second and then returns,
        // repeating without end.
        iTween.RotateTo(GameObject.Find("back"), iTween.Hash("z", 10f, "easetype", iTween.EaseType.linear, "speed", 100f, "looptype", iTween.LoopType.pingPong));
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape sets place_selected to 1 on the GameManager singleton, stores 0, then loads
            // LoadingScene the same way a choice does.
            GameManager.Instance.place_selected = 1;
            LoadingScene.SceneNumber = 0;
            Application.LoadLevel("LoadingScene");
        }
    }
}
