/*
 * Lets the player drag any object tagged "molds" into one fixed area. Once there, the object is
 * placed, its drag and scale-effect components are removed, and it is passed to
 * s6_Dice.intoFreezer. A drop outside the area returns it to the position and sorting order
 * recorded in Start. While held, the object sits at z -3.5 and sorting order 60, and hint arrow
 * arrw3 is shown.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]
public class s6_drag : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 pos;
	public int sort_ord;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	void Start(){
		pos = gameObject.transform.position;
		sort_ord = gameObject.GetComponent <tk2dSprite> ().SortingOrder;
	}

	void OnMouseDown(){
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// The branch is chosen by tag, not by name, so every mold shares one target.
		if (gameObject.transform.tag == "molds") {
			GameObject.Find ("down2").GetComponent<AudioSource>().Play ();
			iTween.Pause (gameObject);
			GameObject.Find ("arrw3").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
			gameObject.GetComponent <tk2dSprite> ().SortingOrder = 60;
		}
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}

	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// Each frame the object follows the cursor plus the grab offset, at z -3.5.
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, -3.5f);
		if (gameObject.transform.tag == "molds") {

			// Target rectangle: x between 3.47 and 8.19, y between -0.85 and 2.60, all bounds
			// exclusive. For example, (5, 1) places the mold.
			if (gameObject.transform.position.x > 3.47f) {
				if (gameObject.transform.position.y > -0.85f) {
					if (gameObject.transform.position.x < 8.19f){
						if (gameObject.transform.position.y < 2.60f){
							Destroy (gameObject.GetComponent <s6_drag> ());
							// ScaleBtnEffect is removed too, and iTween is stopped rather than
							// paused, so no animation resumes on the placed mold.
							Destroy (gameObject.GetComponent <ScaleBtnEffect> ());
							iTween.Stop (gameObject);
							gameObject.GetComponent <tk2dSprite> ().SortingOrder = 12;
							GameObject.Find ("nicework").GetComponent <AudioSource> ().Play ();
							GameObject.Find ("Charge1").GetComponent <ParticleSystem> ().Play ();
							GameObject.Find ("arrw3").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
							GameObject.Find ("s6_Dice").GetComponent <s6_Dice> ().intoFreezer (gameObject);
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
	/// Runs only if no placement happened. It hides arrw3 and puts the mold back at pos with its
	/// original order.
	/// </summary>
	void OnMouseUp() {
		Cursor.visible = true;
		if (gameObject.transform.tag == "molds") {
			iTween.Resume (gameObject);
			GameObject.Find ("arrw3").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
			gameObject.GetComponent <tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.position = pos;
		}
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
}
