/*
 * Lets the player drag this object with the mouse and always snaps it back to where the drag
 * began. On press it plays a drag sound plus a sound picked by the object's name, records the
 * cursor-to-object offset, and saves the start position on the shared GameManager. Each drag frame
 * moves the object to the cursor plus that offset. On release it stops the name-specific sound and
 * restores the saved position. Each phase raises its matching event for listeners.
 */
using UnityEngine;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects with a collider, so a
/// BoxCollider is added if none exists.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class bath_drag : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;

	/// <summary>
	/// 按下.
	/// </summary>
	public event System.Action ActionDownEvent;

	/// <summary>
	/// 移动.
	/// </summary>
	public event System.Action ActionMoveEvent;

	/// <summary>
	/// 抬起.
	/// </summary>
	public event System.Action ActionUpEvent;

	void OnMouseDown()
	{
		 
		GameObject.Find("dragsound").GetComponent<AudioSource>().Play();
		 
		if(gameObject.name=="dust-cleaner")
		{
			GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		}
		if(gameObject.name=="wall-dust-remover")
		{
			GameObject.Find("rub").GetComponent<AudioSource>().Play();
		}
		if(gameObject.name=="wiper")
		{
			GameObject.Find("rub").GetComponent<AudioSource>().Play();
		}
		if(gameObject.name=="web-remover")
		{
			GameObject.Find("rub").GetComponent<AudioSource>().Play();
		}
		if(gameObject.name=="dust-remover")
		{
			GameObject.Find("rub").GetComponent<AudioSource>().Play();
		}
		if(gameObject.name=="fungus-remover")
		{
			GameObject.Find("rub").GetComponent<AudioSource>().Play();
		}
		 
		// The offset keeps the grab point under the cursor. If the object is at (2,1,0) and the
		// cursor maps to (1.5,1,0), the offset is (0.5,0,0), so the object does not jump to centre
		// on the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		Cursor.visible=true;
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}

		// The start position lives on the shared GameManager singleton, not on this object.
		// OnMouseUp reads it back, so a press must come before each release.
		GameManager.Instance.old_position=gameObject.transform.position;
		// Only objects tagged "things" turn on the "hand" sprite.
		if(gameObject.transform.tag=="things")
		{
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=true;
		}
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		// The same screenPoint.z is used here and on press, so the offset stays consistent during
		// the drag.
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = currentPosition;
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	/// <summary>
	/// The "dragsound" started on press is not stopped here.
	/// </summary>
	void OnMouseUp()
	{
		if(gameObject.name=="wall-dust-remover")
		{
			GameObject.Find("rub").GetComponent<AudioSource>().Stop();
		}
		if(gameObject.name=="wiper")
		{
			GameObject.Find("rub").GetComponent<AudioSource>().Stop();
		}
		if(gameObject.name=="web-remover")
		{
			GameObject.Find("rub").GetComponent<AudioSource>().Stop();
		}
		if(gameObject.name=="dust-remover")
		{
			GameObject.Find("rub").GetComponent<AudioSource>().Stop();
		}
		if(gameObject.name=="fungus-remover")
		{	
			GameObject.Find("rub").GetComponent<AudioSource>().Stop();
		}
		if(gameObject.name=="dust-cleaner")
		{
			GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
		}
		Cursor.visible=true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}

		// Triggers hit during the drag have already fired by this point; the object itself always
		// returns to its start.
		gameObject.transform.position=GameManager.Instance.old_position;
	}
}
