/*
 * Lets the player drag one of three objects, picked by name ("cuttingboard", "gluebottle" or
 * "paperboard"), and drop it onto a target area. On press the handler records where the object was
 * grabbed, pauses its iTween animation, swaps the hint arrows and raises its sprite to sorting
 * order 60. While dragging, the object follows the cursor; once its position enters a fixed world
 * rectangle it snaps into place, plays feedback, removes this component and passes itself to
 * s4_Fixing. Released short of the target, it returns to the position and sorting order saved in
 * Start. GameManager.Instance.cutingBoard picks which of two targets the cutting board aims for.
 */
using UnityEngine;

/// <summary>
/// Unity sends the OnMouse* callbacks only to objects with a collider, so the BoxCollider must be
/// present for dragging to work.
/// </summary>
[RequireComponent (typeof (BoxCollider))]
public class s4_drag : MonoBehaviour {
	/// <summary>
	/// Nothing in this class assigns screenPoint, so its z is always 0 in the screen-to-world
	/// conversions below.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// The gap between the object and the cursor's world point at press time. Dragging adds it
	/// back, so the object keeps the grabbed spot under the cursor instead of jumping to centre on
	/// it.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Home position taken in Start. OnMouseUp puts the object back here after a drop that misses
	/// the target.
	/// </summary>
	public Vector3 pos;
	/// <summary>
	/// The sprite's sorting order before any drag. A release restores it, and the cutting board's
	/// first six children get one more than it.
	/// </summary>
	public int sort_ord;
	/// <summary>
	/// The three events are raised at the end of their handlers, after the object's own updates.
	/// The null checks let each handler run with no subscribers.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	/// <summary>
	/// Runs once. It needs a tk2dSprite on this object, or reading SortingOrder throws.
	/// </summary>
	void Start(){
		pos = gameObject.transform.position;
		sort_ord = gameObject.GetComponent<tk2dSprite> ().SortingOrder;
	}

	void OnMouseDown(){
		// Takes the cursor's world point at press and stores the object's distance from it as
		// offset.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// A true cutting-board flag means the first step: it uses arrows arrw1 and arrw2 and
		// children 0–5, so at least six children must exist. A false flag uses arrw4, arrw7 and
		// child 12, which needs at least thirteen children.
		if (gameObject.transform.name == "cuttingboard") {
			iTween.Pause (gameObject);
			GameObject.Find ("down2").GetComponent <AudioSource> ().Play ();
			if (GameManager.Instance.cutingBoard) {
				// An alpha of 0 hides the "pick this up" arrow and an alpha of 1 shows the arrow
				// at the drop target. OnMouseUp reverses this.
				GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
				// Order 60 lifts the board above the scene while it is held. Its children get 61
				// so they still draw on top of it.
				gameObject.GetComponent <tk2dSprite> ().SortingOrder = 60;
				for (int i = 0; i <= 5; i++) {
					gameObject.transform.GetChild (i).GetComponent<tk2dSprite> ().SortingOrder = 61;
				}
			} else {
				GameObject.Find ("arrw4").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("arrw7").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
				gameObject.GetComponent <tk2dSprite> ().SortingOrder = 60;
				gameObject.transform.GetChild (12).GetComponent<tk2dSprite> ().SortingOrder = 61;
			}

		}
		if (gameObject.transform.name == "gluebottle") {
			iTween.Pause (gameObject);
			GameObject.Find ("arrw3").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("arrw4").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
			gameObject.GetComponent <tk2dSprite> ().SortingOrder = 60;
			GameObject.Find ("down2").GetComponent <AudioSource> ().Play ();
		}
		if (gameObject.transform.name == "paperboard") {
			iTween.Pause (gameObject);
			GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
			gameObject.GetComponent <tk2dSprite> ().SortingOrder = 60;
			GameObject.Find ("down2").GetComponent <AudioSource> ().Play ();
		}
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}

	/// <summary>
	/// Called every frame while the button is held. The object follows the cursor plus offset, with
	/// z fixed at 0.
	/// </summary>
	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
		if (gameObject.transform.name == "cuttingboard") {
			if (GameManager.Instance.cutingBoard) {
				// The nested checks form an open rectangle: x between -4.28 and 0.59, y between
				// -3.10 and -0.51. For example (-2, -1) snaps, but (1, -1) does not, and a point
				// exactly on an edge does not either.
				if (gameObject.transform.position.x > -4.28f) {
					if (gameObject.transform.position.y > -3.10f) {
						if (gameObject.transform.position.x < 0.59f){
							if (gameObject.transform.position.y < -0.51f){
								// Unity removes the component at the end of the frame, so the rest
								// of this call still runs. No later drag or release reaches it, so
								// the board stays where it snapped and is never sent back to pos.
								Destroy (gameObject.GetComponent <s4_drag> ());
								GameObject.Find ("placesound").GetComponent <AudioSource> ().Play ();
								GameObject.Find ("Liberate1").GetComponent <ParticleSystem> ().Play ();
								GameObject.Find ("welldone").GetComponent <AudioSource> ().Play ();
								// In its placed layers the board sits at 16 and its children at
								// 18, well below the drag layer of 60.
								gameObject.GetComponent <tk2dSprite> ().SortingOrder = 16;
								for (int i = 0; i <= 5; i++) {
									gameObject.transform.GetChild (i).GetComponent<tk2dSprite> ().SortingOrder = 18;
								}
								// localPosition is measured in the parent's space, so the snap
								// spot moves with whatever the board is parented to.
								gameObject.transform.localPosition = new Vector3 (0.02f,-1.91f);
								GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
								GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
								GameObject.Find ("s4_Fixing").GetComponent <s4_Fixing> ().onTable ();
								// Clearing the flag sends any later cutting-board logic down the
								// else branches, toward the second target.
								GameManager.Instance.cutingBoard = false;
							}
						}
				  }
				}
			} else {
				// Second target rectangle: x between 4.13 and 9.25, y between -3.07 and -0.25.
				// This branch leaves the flag unchanged.
				if (gameObject.transform.position.x > 4.13f) {
					if (gameObject.transform.position.y > -3.07f) {
						if (gameObject.transform.position.x < 9.25f){
							if (gameObject.transform.position.y < -0.25f){
								Destroy (gameObject.GetComponent <s4_drag> ());
								GameObject.Find ("placesound").GetComponent <AudioSource> ().Play ();
								gameObject.GetComponent <tk2dSprite> ().SortingOrder = 16;
								gameObject.transform.GetChild (12).GetComponent<tk2dSprite> ().SortingOrder = 20;
								gameObject.transform.localPosition = new Vector3 (7.05f,-1.38f);
								GameObject.Find ("arrw4").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
								GameObject.Find ("arrw7").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
								GameObject.Find ("s4_Fixing").GetComponent <s4_Fixing> ().onTable ();
							}
						}
					}
				}
			}
		}
		if (gameObject.transform.name == "gluebottle") {
			// The glue bottle and the paperboard use the same rectangle: x between -2.19 and 2.08,
			// y between -2.66 and -0.86.
			if (gameObject.transform.position.x > -2.19f) {
				if (gameObject.transform.position.y > -2.66f) {
					if (gameObject.transform.position.x < 2.08f){
						if (gameObject.transform.position.y < -0.86f){
							Destroy (gameObject.GetComponent <s4_drag> ());
							gameObject.GetComponent <tk2dSprite> ().SortingOrder = 25;
							GameObject.Find ("placesound").GetComponent <AudioSource> ().Play ();
							GameObject.Find ("arrw3").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
							GameObject.Find ("arrw4").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
							GameObject.Find ("s4_Fixing").GetComponent <s4_Fixing> ().onTableGlue (gameObject);
						}
					}
				}
			}
		}
		if (gameObject.transform.name == "paperboard") {
			if (gameObject.transform.position.x > -2.19f) {
				if (gameObject.transform.position.y > -2.66f) {
					if (gameObject.transform.position.x < 2.08f){
						if (gameObject.transform.position.y < -0.86f){
							Destroy (gameObject.GetComponent <s4_drag> ());
							gameObject.GetComponent <tk2dSprite> ().SortingOrder = 20;
							// The new parent is set first, so the following localPosition (-0.02,
							// 0.6) is an offset from the cutting board. If no "cuttingboard"
							// object exists, Find returns null and this line throws.
							gameObject.transform.parent = GameObject.Find("cuttingboard").transform;
							gameObject.transform.localPosition = new Vector3 (-0.02f,0.6f);
							GameObject.Find ("nicework").GetComponent <AudioSource> ().Play ();
							GameObject.Find ("Liberate1").GetComponent <ParticleSystem> ().Play ();
							GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
							GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
							GameObject.Find ("s4_Fixing").GetComponent <s4_Fixing> ().paperPlaced (gameObject);
						}
					}
				}
			}
		}
		// Fires on every drag frame, including the one that snapped the object.
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	/// <summary>
	/// Runs only when no snap happened, because a snap removes this component. It restores the
	/// pre-drag state and shows the cursor.
	/// </summary>
	void OnMouseUp() {
		Cursor.visible = true;
		if (gameObject.transform.name == "cuttingboard") {
			iTween.Resume (gameObject);
			if (GameManager.Instance.cutingBoard) {
				GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
				gameObject.GetComponent <tk2dSprite> ().SortingOrder = sort_ord;
				gameObject.transform.position = pos;
				for (int i = 0; i <= 5; i++) {
					gameObject.transform.GetChild (i).GetComponent<tk2dSprite> ().SortingOrder = sort_ord + 1;
				}
			} else {
				gameObject.GetComponent <tk2dSprite> ().SortingOrder = sort_ord;
				// Child 12 is set to a fixed 20, the same order it gets when snapped, rather than
				// to sort_ord + 1.
				gameObject.transform.GetChild (12).GetComponent<tk2dSprite> ().SortingOrder = 20;
				gameObject.transform.position = pos;
				GameObject.Find ("arrw4").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("arrw7").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
			}

		}
		if (gameObject.transform.name == "gluebottle") {
			iTween.Resume (gameObject);
			GameObject.Find ("arrw3").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("arrw4").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
			gameObject.GetComponent <tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.position = pos;
		}
		if (gameObject.transform.name == "paperboard") {
			iTween.Resume (gameObject);
			GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
			gameObject.GetComponent <tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.position = pos;
		}
		if (ActionUpEvent != null) {
			ActionUpEvent ();}
	}

}
