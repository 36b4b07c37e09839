/*
 * Handles the same press, drag, snap-or-return cycle as the other drag scripts, here for objects
 * named "paperboard" and "bottle". Press pauses iTween, plays a sound, swaps arrows and raises the
 * sprite to order 60. Drag moves the object at z -1 and snaps it when it enters a target
 * rectangle, then removes this component and calls s5_BoardPaper. Release sends it back to the
 * position and order captured in Start. GameManager.Instance.rectCheck decides which of two
 * targets the paperboard aims for, and a first-target snap clears it.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]
public class s5_drag : MonoBehaviour {
	/// <summary>
	/// Never assigned here, so the z used for each screen-to-world conversion is 0.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// pos and sort_ord are captured in Start, before any drag, and restored by OnMouseUp.
	/// </summary>
	public Vector3 pos;
	public int sort_ord;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;


	void Start(){
		pos = gameObject.transform.position;
		sort_ord = gameObject.GetComponent <tk2dSprite>().SortingOrder;
	}

	void OnMouseDown(){
		// Stores how far the object sits from the cursor's world point, so dragging keeps that
		// spot under the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (gameObject.transform.name == "paperboard") {
			GameObject.Find ("down2").GetComponent<AudioSource>().Play ();
			iTween.Pause (gameObject);
			// When rectCheck is true the paperboard heads for the first target (arrw1 hidden,
			// arrw2 shown). When false it heads for the second (arrw2 hidden, arrw6 shown).
			if (GameManager.Instance.rectCheck){
				GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
				gameObject.GetComponent <tk2dSprite> ().SortingOrder = 60;
			} else {
				GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("arrw6").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
				gameObject.GetComponent <tk2dSprite> ().SortingOrder = 60;
			}
		}
		if (gameObject.transform.name == "bottle") {
			GameObject.Find ("down2").GetComponent<AudioSource>().Play ();
			iTween.Pause (gameObject);
			// The bottle's arrows run opposite to most: arrw2 is shown on press and arrw3 hidden,
			// and OnMouseUp swaps them back.
			GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("arrw3").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
			gameObject.GetComponent <tk2dSprite> ().SortingOrder = 60;
		}
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}

	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// z is fixed at -1 during the drag. The snapped local positions below also use -1.
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, -1f);
		if (gameObject.transform.name == "paperboard") {

			if (GameManager.Instance.rectCheck){
				// First target rectangle: x between -2.19 and 2.08, y between -2.66 and -0.86, all
				// bounds exclusive. For example, (0, -1.5) snaps.
				if (gameObject.transform.position.x > -2.19f) {
					if (gameObject.transform.position.y > -2.66f) {
						if (gameObject.transform.position.x < 2.08f){
							if (gameObject.transform.position.y < -0.86f){
								// The removal takes effect at frame end, so the steps below still
								// run. Afterward no OnMouseUp reaches this object, and it stays at
								// its snapped spot.
								Destroy (gameObject.GetComponent <s5_drag> ());
								GameObject.Find ("placesound").GetComponent <AudioSource> ().Play ();
								GameObject.Find ("Liberate1").GetComponent <ParticleSystem> ().Play ();
								GameObject.Find ("welldone").GetComponent <AudioSource> ().Play ();
								gameObject.GetComponent <tk2dSprite> ().SortingOrder = 16;
								gameObject.transform.localPosition =new Vector3 (-0.15f,-2.05f,-1f);
								GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
								GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
								GameObject.Find ("s5_BoardPaper").GetComponent <s5_BoardPaper> ().paperPlaced (gameObject);
								// Cleared after the hand-off, so later paperboard drags use the
								// else branch and the second target.
								GameManager.Instance.rectCheck = false;
							}
						}
					}
				}
			} else {
				// Second target rectangle: x between 4.27 and 8.09, y between -3.25 and -0.29.
				// Snapping here leaves rectCheck false.
				if (gameObject.transform.position.x > 4.27f) {
					if (gameObject.transform.position.y > -3.25f) {
						if (gameObject.transform.position.x < 8.09f){
							if (gameObject.transform.position.y < -0.29f){
								Destroy (gameObject.GetComponent <s5_drag> ());
								GameObject.Find ("placesound").GetComponent <AudioSource> ().Play ();
								gameObject.GetComponent <tk2dSprite> ().SortingOrder = 16;
								gameObject.transform.localPosition =new Vector3 (7.01f,-0.75f,-1f);
								GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
								GameObject.Find ("arrw6").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
								GameObject.Find ("s5_BoardPaper").GetComponent <s5_BoardPaper> ().paperPlaced (gameObject);
							}
						}
					}
				}
			}
		}
		if (gameObject.transform.name == "bottle") {
			// The bottle reuses the first paperboard rectangle but snaps to its own spot and to
			// order 30.
			if (gameObject.transform.position.x > -2.19f) {
				if (gameObject.transform.position.y > -2.66f) {
					if (gameObject.transform.position.x < 2.08f){
						if (gameObject.transform.position.y < -0.86f){
							Destroy (gameObject.GetComponent <s5_drag> ());
							gameObject.GetComponent <tk2dSprite> ().SortingOrder = 30;
							gameObject.transform.localPosition = new Vector3 (0.97f,-1.61f,-1f);
							GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
							GameObject.Find ("arrw3").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
							// bottleSprays receives the bottle once it is placed. Unlike the
							// paperboard, no placement sound plays here.
							GameObject.Find ("s5_BoardPaper").GetComponent <s5_BoardPaper> ().bottleSprays (gameObject);
						}
					}
				}
			}
		}
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	/// <summary>
	/// Reached only after a drop that missed, since a snap removes the component first. The arrow
	/// choice follows the same rectCheck value the press used.
	/// </summary>
	void OnMouseUp() {
		Cursor.visible = true;
		if (gameObject.transform.name == "paperboard") {
			iTween.Resume (gameObject);
			if (GameManager.Instance.rectCheck) {
				GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
			} else {
				GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("arrw6").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
			}
			gameObject.GetComponent <tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.position = pos;
		}
		if (gameObject.transform.name == "bottle") {
			iTween.Resume (gameObject);
			GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("arrw3").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
			gameObject.GetComponent <tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.position = pos;
		}
		if (ActionUpEvent != null) {
			ActionUpEvent ();}
	}
}
