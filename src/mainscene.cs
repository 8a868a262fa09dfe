using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Main menu setup and the button coroutines that play feedback before leaving the scene.
/// </summary>
public class mainscene : MonoBehaviour {

    // The music object of the first visit, kept for the whole game.
    static GameObject bgsound;

    // Use this for initialization
    void Start () {


        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);


        // Keeps the music object alive across scene loads so it doesn't restart; called before the
        // tweens so it happens even if one fails. On a later visit the scene's own copy goes, so
        // the music never plays twice.
        if (!bgsound) {
            bgsound = GameObject.Find ("bgsound");
            DontDestroyOnLoad(bgsound);
        }
        foreach (AudioSource sound in FindObjectsOfType<AudioSource> ()) {
            if (sound.name == "bgsound" && sound.gameObject != bgsound) {
                Destroy (sound.gameObject);
            }
        }
        iTween.MoveTo (GameObject.Find ("play"), iTween.Hash ("x", 1.44f, "easetype",iTween.EaseType.easeInOutBounce, "speed",4f));
        iTween.MoveTo (GameObject.Find ("title"), iTween.Hash ("x", -1.82f, "y", -0.41f, "easetype",iTween.EaseType.easeInOutBounce, "speed", 4f));
    
        // pingPong makes the title rock back and forth forever instead of turning once.
        iTween.RotateTo (GameObject.Find ("title"), iTween.Hash ("z", 17f, "easetype", iTween.EaseType.linear,  "speed",60f , "looptype", iTween.LoopType.pingPong ));
        iTween.RotateTo (GameObject.Find ("rateus"), iTween.Hash ("z", 10f, "easetype", iTween.EaseType.linear,  "speed",100f , "looptype", iTween.LoopType.pingPong ));
        iTween.RotateTo (GameObject.Find ("moregames"), iTween.Hash ("z", 10f, "easetype", iTween.EaseType.linear,  "speed",100f , "looptype", iTween.LoopType.pingPong ));
    }
    IEnumerator play1(){
        GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
        GameObject.Find ("hit1").GetComponent<ParticleSystem> ().Play ();
        // The half second lets the click sound and particles show before the scene changes or the
        // store opens.
        yield return new WaitForSeconds (0.5f);
        // Set before loading so the loading screen knows which scene to open next.
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene ("LoadingScene");
    }
    IEnumerator rateus1(){
        GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
        GameObject.Find ("hit2").GetComponent<ParticleSystem> ().Play ();
        yield return new WaitForSeconds (0.5f);
        Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cleaninggame");
    }
    IEnumerator moregames1(){
        GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
        GameObject.Find ("hit3").GetComponent<ParticleSystem> ().Play ();
        yield return new WaitForSeconds (0.5f);
        Application.OpenURL ("https://play.google.com/store/apps/developer?id=exampledev");
    }
    // Update is called once per frame
    void Update () {
	
	}
}
