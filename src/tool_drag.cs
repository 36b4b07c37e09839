/*
 * Lets the mouse drag an object while keeping the grab offset, and raises down, move and up events
 * after its own handling. For tool1 it confines motion to a horizontal line and runs the wastep
 * particles while the tool is held.
 */
using UnityEngine;
using System;

[RequireComponent(typeof (BoxCollider))]
public class tool_drag:MonoBehaviour{

	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 pos;
	public int sort_ord;

	void Start(){
		pos = this.gameObject.transform.position;
		sort_ord = this.gameObject.GetComponent<tk2dSprite>().SortingOrder;
	}

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;




	void OnMouseDown(){
		// The offset from the cursor to the object keeps the grab point under the cursor while
		// dragging.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		if(gameObject.transform.name == "tool1")
		    GameObject.Find("wastep").GetComponent<ParticleSystem>().Play();


		if (ActionDownEvent != null)
			ActionDownEvent ();
	}

	void OnMouseDrag(){
		Vector3 cursorPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;


		if(gameObject.transform.name == "tool1")
		{
			// Clamps x to between -8.5 and -2.46 with y fixed at -1.8, so a cursor at x -10 puts
			// the tool at -8.5.
			if(cursorPosition.x < -8.5f)
				gameObject.transform.position = new Vector3(-8.5f , -1.8f, 0f);
			else if (cursorPosition.x > -2.46f)
				gameObject.transform.position = new Vector3(-2.46f , -1.8f, 0f);
			else
				gameObject.transform.position = new Vector3(cursorPosition.x , -1.8f, 0f);		
		}


		if (ActionMoveEvent != null)
			ActionMoveEvent ();
	}

	void OnMouseUp(){		
		Cursor.visible = true;

		if (gameObject.transform.name == "tool1")
			GameObject.Find ("wastep").GetComponent<ParticleSystem> ().Stop ();

		if (ActionUpEvent != null)
			ActionUpEvent ();
	}
}
