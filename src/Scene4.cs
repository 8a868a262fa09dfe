/*
 * Runs a scene in which a character walks in, items tagged "shopp" become draggable, and each item
 * dropped into the trigger named "boxCollider" is counted, moved into place and marked with sound,
 * particles and a random text. Awake places the girl and removes the trolley's collider_trolly.
 * Start launches girl_wait, which tweens the walk and has iTween call step1 when it ends. step1
 * stores the item total in GameManager.Instance.count, and OnTriggerEnter compares its own count
 * to that total to reveal the next button. Escape returns through LoadingScene with SceneNumber 0,
 * while next1 moves on with SceneNumber 6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scene4 : MonoBehaviour 
{

    /// <summary>
    /// Items placed so far in this scene; it is reset in Start.
    /// </summary>
    int count;
    GameObject[] objs;
    /// <summary>
    /// OnTriggerEnter indexes entries 0 to 4, so this list needs at least five objects.
    /// </summary>
    public List<GameObject> listoftxt = new List<GameObject>();

    void Awake()
    {
        Debug.Log("chal rha hai");
        // A time of 0.01 makes the move almost instant, putting the girl at local x -8.06 before
        // her walk starts.
        iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", -8.06f, "easetype", iTween.EaseType.linear, "time", 0.01f, "islocal", true));
        Destroy(GameObject.Find("trolly").GetComponent<collider_trolly>());
    }

    void Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TOP);
        // This starts the coroutine by its name as a string, so the name must match girl_wait
        // exactly.
        StartCoroutine("girl_wait");
        count = 0;
    }

    IEnumerator girl_wait()
    {
        yield return new WaitForSeconds(1.0f);
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Play();
        // Speed sets the duration from the distance: from -8.06 to -3.01 is 5.05 units, about 2.5
        // seconds at speed 2. OnCompleteTarget makes iTween call step1 on this object.
        iTween.MoveTo(GameObject.Find("girl"), iTween.Hash("x", -3.01f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true, "OnComplete", "step1", "OnCompleteTarget", gameObject));
    }

    void step1()
    {
        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        // Items become draggable only after the walk ends; bath_drag is added only where it is absent.
        objs = GameObject.FindGameObjectsWithTag("shopp");
        // This total is the target that OnTriggerEnter's count must reach.
        GameManager.Instance.count = objs.Length;
        foreach (GameObject obj in objs)
        {
            if (!obj.GetComponent<bath_drag>())
            {
                obj.AddComponent<bath_drag>();
            }
            obj.GetComponent<BoxCollider>().enabled = true;
            obj.gameObject.transform.parent = GameObject.Find("main").transform;
        }
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Stop();
        GameObject.Find("trolly").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("girl").GetComponent<Animator>().enabled = false;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameManager.Instance.place_selected = 1;
            LoadingScene.SceneNumber = 0;
            Application.LoadLevel("LoadingScene");
        }
    }

    void OnTriggerEnter(Collider col)
    {
        // Only the instance on the object named boxCollider counts drops, and only items tagged
        // "shopp" are counted.
        if (gameObject.transform.name == "boxCollider" && col.gameObject.transform.tag == "shopp")
        {
            count = count + 1;
            Debug.Log("count= " + count);
            // Removing the drag component and then disabling the item's collider stops the placed
            // item from being dragged again or counted twice.
            Destroy(col.gameObject.GetComponent<bath_drag>());
            Destroy(col.gameObject.GetComponent<bath_drag>());
            Destroy(col.gameObject.GetComponent<bath_drag>());
            Destroy(col.gameObject.GetComponent<bath_drag>());
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("boxCollider").GetComponent<BoxCollider>().enabled = true;
            // Every accepted item tweens to the same local point (0.37, -0.59).
            iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.37f, "y", -0.59f, "easetype", iTween.EaseType.linear, "speed", 2f, "islocal", true));

            GameObject.Find("sparkle").GetComponent<AudioSource>().Play();
            GameObject.Find("gud1").GetComponent<ParticleSystem>().Play();

            GameObject.Find("pricesound").GetComponent<AudioSource>().Play();


            for (int i = 0; i < 5; i++)
            {
                listoftxt[i].SetActive(false);
            }
            // The upper bound is exclusive, so val is 0 to 4, any of the five texts.
            int val = Random.Range(0, 5);
            listoftxt[val].SetActive(true);
            Debug.Log("val= " + val);

            // With three tagged items, the third drop makes count 3 and the next button bounces
            // down to y -2.43.
            if (count == GameManager.Instance.count)
            {
                Debug.Log("Next btn");
                iTween.MoveTo(GameObject.Find("nextbutton"), iTween.Hash("y", -2.43f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 2f, "islocal", true));
            }
        }
    }


    IEnumerator next1()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("hit1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("nextbutton").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("nextbutton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("comp").GetComponent<AudioSource>().Play();
        GameObject.Find("power").GetComponent<ParticleSystem>().Play();
        GameObject.Find("walkingsound").GetComponent<AudioSource>().Stop();
        // The one-second wait lets the click, sound and particles play before the girl is
        // destroyed and the next level loads.
        yield return new WaitForSeconds(1.0f);
        Destroy(GameObject.Find("girl"));
        LoadingScene.SceneNumber = 6;
        Application.LoadLevel("LoadingScene");
    }
}
