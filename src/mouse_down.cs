using UnityEngine;
using UnityEngine.Advertisements;
using System;
/// <summary>
/// Drag handle for the wheel: plays while held, snaps back to its start on release.
/// </summary>
public class mouse_down : MonoBehaviour
{

    public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;

    private Vector3 screenPoint;

    private Vector3 offset;

    private void OnMouseDown()
    {
        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("weel").GetComponent<AudioSource>().Play();
        // Saved here so OnMouseUp can put the object back where the press began.
        GameManager.Instance.old_position = this.gameObject.transform.position;
        // Sound and saved position are for any object with this script, but animation and the down
        // event only for "round".
        if (this.gameObject.transform.name == "round")
        {
            Debug.Log("mouse down");
            GameObject.Find("round").GetComponent<Animator>().enabled = true;
           
            this.offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
            Cursor.visible = true;
            if (ActionDownEvent != null)
            {
                ActionDownEvent();
            }

        }
        
       

    
    }
    void OnMouseUp()
    {
        GameObject.Find("weel").GetComponent<AudioSource>().Stop();
        GameObject.Find("round").GetComponent<Animator>().enabled = false;
        Cursor.visible = true;
        // Listeners run before the position is restored, so they still see where it was released.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        this.gameObject.transform.position = GameManager.Instance.old_position;
    }
}
