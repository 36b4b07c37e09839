/*
 * Lets the player drag objects tagged "items" into one of two containers.
 * GameManager.Instance.rect1 picks the container: "woodbox" while it is true, otherwise "box". A
 * snap reparents the item, gives it the next sorting order from a shared counter, removes this
 * component and notifies s7_Final. A drop that misses returns the item to the position and order
 * saved in Start.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]
public class s7_drag : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 pos;
	public int sort_ord;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	void Start(){
		pos = gameObject.transform.position;
		sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;
	}

	void OnMouseDown(){
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Every object tagged "items" takes this path. Which arrow is shown depends on rect1 at
		// the moment of the press.
		if (gameObject.transform.tag == "items") {
			GameObject.Find ("down2").GetComponent<AudioSource>().Play ();
			iTween.Pause (gameObject);
			if (GameManager.Instance.rect1)
				GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1,1);
			else
				GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1,1);
			gameObject.GetComponent <tk2dSprite> ().SortingOrder = 60;
		}
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}

	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// Each frame the item follows the cursor plus the grab offset, at z -3.5.
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, -3.5f);
		if (gameObject.transform.tag == "items") {
			if (GameManager.Instance.rect1) {
				// Woodbox rectangle: x between -4.94 and -0.56, y between -2.64 and -0.40, all
				// bounds exclusive.
				if (gameObject.transform.position.x > -4.94f) {
					if (gameObject.transform.position.y > -2.64f) {
						if (gameObject.transform.position.x < -0.56f){
							if (gameObject.transform.position.y < -0.40f){
								Destroy (gameObject.GetComponent <s7_drag> ());
								Destroy (gameObject.GetComponent <ScaleBtnEffect> ());
								iTween.Stop (gameObject);
								GameObject.Find ("placesound").GetComponent <AudioSource> ().Play ();
								GameObject.Find ("Liberate1").GetComponent <ParticleSystem> ().Play ();
								GameObject.Find ("welldone").GetComponent <AudioSource> ().Play ();
								// GameManager.Instance.sortingOrdr is shared by all items, so each
								// snap draws above the one before. Starting from 0, the first item
								// gets order 11 and the next 12.
								GameManager.Instance.sortingOrdr = GameManager.Instance.sortingOrdr+1;
								gameObject.GetComponent <tk2dSprite> ().SortingOrder = 10+GameManager.Instance.sortingOrdr;
								// Setting transform.parent keeps the item's world position, so it
								// stays where it was dropped inside the container.
								gameObject.transform.parent = GameObject.Find ("woodbox").transform;
								GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1,0);
								GameObject.Find ("s7_Final").GetComponent <s7_Final> ().placed (gameObject);
								// Only the first item placed while rect1 is true goes to the
								// woodbox. Later items go through the else branch to the box.
								GameManager.Instance.rect1 = false;
							}
						}
				  }
				}
			} else {
				// Box rectangle: x between 6 and 8.50, y between -2.59 and -0.97. ScaleBtnEffect
				// is left in place on this path.
				if (gameObject.transform.position.x > 6f) {
					if (gameObject.transform.position.y > -2.59f) {
						if (gameObject.transform.position.x < 8.50f){
							if (gameObject.transform.position.y < -0.97f){
								Destroy (gameObject.GetComponent <s7_drag> ());
								iTween.Stop (gameObject);
								GameObject.Find ("placesound").GetComponent <AudioSource> ().Play ();
								GameManager.Instance.sortingOrdr = GameManager.Instance.sortingOrdr+1;
								gameObject.GetComponent <tk2dSprite> ().SortingOrder = 10+GameManager.Instance.sortingOrdr;
								gameObject.transform.parent = GameObject.Find ("box").transform;
								GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
								GameObject.Find ("s7_Final").GetComponent <s7_Final> ().Box (gameObject);
							}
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
	/// Runs only when no snap happened. The arrow hidden here follows rect1's value at release
	/// time.
	/// </summary>
	void OnMouseUp() {
		Cursor.visible = true;
		if (gameObject.transform.tag == "items") {
			iTween.Resume (gameObject);
			if (GameManager.Instance.rect1)
				GameObject.Find ("arrw1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1,0);
			else
				GameObject.Find ("arrw2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1,0);
			gameObject.GetComponent <tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.position = pos;

		}
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
}
