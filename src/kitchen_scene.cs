/*
 * Runs a three-stage kitchen sorting task, with one stage per drop target named "basket",
 * "basenObject" or "frigeObject". Six items tagged "things" dropped into the basket unlock four
 * "basen" items and their target. Those four unlock four "fridge" items. The last fridge item
 * enables "fridgebtn", whose second press brings in the next button. A hand sprite, hand1 to
 * hand4, marks the current stage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class kitchen_scene : MonoBehaviour
{

	/// <summary>
	/// Counts items dropped in the current stage and resets to 0 when the stage finishes. Each
	/// object using this script keeps its own count.
	/// </summary>
	private int count;
	/// <summary>
	/// Counts fridge-button presses. It starts at 1, so the first press makes 2.
	/// </summary>
	private int value;

	void Start()
	{
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Center);

		count=0;
		value=1;
		// The basket slides in over 1 second. The Invoke below uses the same 1 second, so the
		// basket's collider turns on only once it has arrived.
		iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",-3.23f,"y",-2.47f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInElastic));
		Invoke("wait_sec",1);
	}

	public void wait_sec()
	{
		GameObject.Find("basket").GetComponent<BoxCollider>().enabled=true;
		// A "pingpong" loop makes each item pulse between its size and 1.4x, or 1.2x for the later
		// items, until stopped.
		iTween.ScaleTo(GameObject.Find("bread"),iTween.Hash("scale" ,new Vector3(1.4f,1.4f,1),"time",0.4f,"looptype","pingpong","easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("chickenslice"),iTween.Hash("scale" ,new Vector3(1.4f,1.4f,1),"time",0.4f,"looptype","pingpong","easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("egg"),iTween.Hash("scale" ,new Vector3(1.2f,1.2f,1),"time",0.4f,"looptype","pingpong","easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("cuter"),iTween.Hash("scale" ,new Vector3(1.2f,1.2f,1),"time",0.4f,"looptype","pingpong","easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("bottle"),iTween.Hash("scale" ,new Vector3(1.2f,1.2f,1),"time",0.4f,"looptype","pingpong","easetype",iTween.EaseType.linear,"islocal",true));
		iTween.ScaleTo(GameObject.Find("plates"),iTween.Hash("scale" ,new Vector3(1.2f,1.2f,1),"time",0.4f,"looptype","pingpong","easetype",iTween.EaseType.linear,"islocal",true));
		
		GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;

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

	/// <summary>
	/// The button is disabled before loading so a second click cannot trigger another load.
	/// </summary>
	public void nxtbtn()
	{
		GameObject.Find("nxtbtn").GetComponent<Button>().enabled=false;
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		count=0;
		value=1;
		LoadingScene.SceneNumber=100;
		SceneManager.LoadScene("LoadingScene");

	}

	void next111()
	{
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		GameObject.Find("hitnext1").GetComponent<ParticleSystem>().Play();
		LoadingScene.SceneNumber=100;
		SceneManager.LoadScene("LoadingScene");

	}

	public void fridgebtn()
	{
		value++;
		GameObject.Find("fridgepart").GetComponent<ParticleSystem>().Play();
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		// With value at 1, the first press sets it to 2 and swaps the fridge sprite for "window2".
		// The second press sets it to 3, shows "window3" and hides "window2".
		if(value==2)
		{
			GameObject.Find("window"+value).GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("fridge").GetComponent<SpriteRenderer>().enabled=false;
		}
		else if(value==3)
		{
			GameObject.Find("fridgebtn").GetComponent<Button>().enabled=false;
			GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("window"+value).GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("window2").GetComponent<SpriteRenderer>().enabled=false;

			// Slides the next button to local x 371 after a 1 second delay. The fridge button is
			// disabled by now, so resetting value only matters if it is turned on again.
			iTween.MoveTo(GameObject.Find("nxtbtn"),iTween.Hash("x",371f,"delay",1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInElastic));
			value=1;

		}

	}

	/// <summary>
	/// Unity runs OnTriggerEnter as a coroutine when it returns IEnumerator. The checks on
	/// transform.name pick which stage this object handles.
	/// </summary>
	private IEnumerator OnTriggerEnter(Collider col)
	{
		if(transform.name=="basket" && col.gameObject.transform.tag=="things")
		{
			// count goes up and the item's collider turns off before the wait, so the same item
			// cannot be counted twice.
			count++;
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<Animator>().enabled=true;
			GameObject.Find("basketpart").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sparksound").GetComponent<AudioSource>().Play();
		
			yield return new WaitForSeconds(1);
			// Parenting after the pause makes the dropped items move with the basket when it
			// slides away.
			col.gameObject.transform.parent=gameObject.transform;

			Debug.Log("count= "+count);

			// The sixth item makes count 6. The basket moves off to x -5.98, and the basen stage
			// is unlocked.
			if(count==6)
			{
				iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",-5.98f,"y",-2.47f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInElastic));
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=true;

				// i runs from 1 to 4, which unlocks basen1 to basen4 and matches the count of 4
				// that ends the next stage.
				for(int i=1;i<5;i++)
				{
					iTween.ScaleTo(GameObject.Find("basen"+i),iTween.Hash("scale" ,new Vector3(1.2f,1.2f,1),"time",0.4f,"looptype","pingpong","easetype",iTween.EaseType.linear,"islocal",true));
					GameObject.Find("basen"+i).GetComponent<BoxCollider>().enabled=true;
				}
				GameObject.Find("basenObject").GetComponent<BoxCollider>().enabled=true;
				count=0;
			}
		}

		if(transform.name=="basenObject" && col.gameObject.transform.tag=="basen")
		{
			count++;
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<Animator>().enabled=true;
			GameObject.Find("basenpart").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sparksound").GetComponent<AudioSource>().Play();
		
			yield return new WaitForSeconds(1);
			col.gameObject.transform.parent=gameObject.transform;

			Debug.Log("count= "+count);

			if(count==4)
			{
				GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled=true;

				for(int i=1;i<5;i++)
				{
					iTween.ScaleTo(GameObject.Find("fridge"+i),iTween.Hash("scale" ,new Vector3(1.2f,1.2f,1),"time",0.4f,"looptype","pingpong","easetype",iTween.EaseType.linear,"islocal",true));
					GameObject.Find("fridge"+i).GetComponent<BoxCollider>().enabled=true;
				}
				GameObject.Find("frigeObject").GetComponent<BoxCollider>().enabled=true;
				count=0;
			}
		}

		// Unlike the other stages, fridge items are neither delayed nor parented to the target.
		if(transform.name=="frigeObject" && col.gameObject.transform.tag=="fridge")
		{
			count++;
			col.gameObject.GetComponent<BoxCollider>().enabled=false;
			col.gameObject.GetComponent<Animator>().enabled=true;
			GameObject.Find("fridgepart").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sparksound").GetComponent<AudioSource>().Play();
			
			if(count==4)
			{
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
				// This turns on fridgebtn, whose presses are handled by fridgebtn() above.
				GameObject.Find("fridgebtn").GetComponent<Button>().enabled=true;
			}
		}


		// Every call ends with this 1 second wait, even when no branch matched.
		yield return new WaitForSeconds(1);
	}
}
