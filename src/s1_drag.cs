/*
 * Lets the player drag a sprite with the mouse while keeping the offset from where it was grabbed,
 * so the object does not jump to the cursor. Objects tagged blocks get extra handling. While held,
 * the tween pauses and the arrow hints swap. Dropped inside a fixed rectangle, the block is
 * attached to truck and handed to s1_Loading. Released anywhere else, it gets back the position
 * and sorting order recorded in Start.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class s1_drag : MonoBehaviour
{

    /// <summary>
    /// Each event is raised at the end of its mouse callback, after this class has done its own
    /// handling. A null event means no subscriber and is skipped.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Start position, read back by OnMouseUp to return a block. OnMouseDrag declares a local pos
    /// of the same name, so dragging never changes this field.
    /// </summary>
    public Vector3 pos;
    public int sort_ord;

    void Start()
    {
        pos = gameObject.transform.position;
        sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;
    }

    void OnMouseDown()
    {
        // World-space gap between the object and the cursor at the press. Adding it back each drag
        // frame keeps the grabbed point under the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        if (transform.tag == "blocks")
        {
            iTween.Pause(gameObject);
            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
        }
        if (ActionDownEvent != null)
            ActionDownEvent();
    }

    void OnMouseDrag()
    {
        Vector3 curPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 pos = Camera.main.ScreenToWorldPoint(curPos) + offset;
        // z is forced to 0 so the sprite stays on the scene plane whatever depth the camera
        // conversion returns.
        gameObject.transform.position = new Vector3(pos.x, pos.y, 0);
        if (transform.tag == "blocks")
        {
            // The four nested checks form an open rectangle: -2.35 < x < -0.61 and 0.77 < y <
            // 2.33. A block dragged to (-1.5, 1.5) is placed; one at x = -0.61 exactly is not.
            if (gameObject.transform.position.x > -2.35f)
            {
                if (gameObject.transform.position.y > 0.77f)
                {
                    if (gameObject.transform.position.x < -0.61f)
                    {
                        if (gameObject.transform.position.y < 2.33f)
                        {
                            // Destroy takes effect at the end of the frame, so the rest of this
                            // method still runs. With the collider gone the block gets no more
                            // mouse events, so it is not sent back to pos on release.
                            Destroy(gameObject.GetComponent<s1_drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            // Random.Range with int bounds excludes the upper one, so this plays
                            // one of random1 to random6.
                            GameObject.Find("random" + Random.Range(1, 7)).GetComponent<AudioSource>().Play();
                            GameObject.Find("Charge2").GetComponent<ParticleSystem>().Play();
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 1;
                            // The block is parented to truck first so that the local position set
                            // next is measured from truck.
                            gameObject.transform.parent = GameObject.Find("truck").transform;
                            gameObject.transform.localPosition = new Vector3(-2.49f, -0.13f);
                            GameObject.Find("s1_Loading").GetComponent<s1_Loading>().Loading(gameObject);
                        }
                    }
                }
            }
        }
        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        if (transform.tag == "blocks")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (ActionUpEvent != null)
            ActionUpEvent();
    }
}
