/*
 * Drag handler for the pieces of a shaping scene: wood, paper, four tools and two boards, picked
 * out by tag or by name. A press pauses the object's tween, shows its arrow hints and raises its
 * sorting order; for some objects it also rotates the object, swaps its sprite or plays a sound.
 * Each drag frame moves the object under the cursor and tests it against that object's own target
 * rectangle. Inside it, the object is snapped into place, usually loses this component, and the
 * matching s3_Shape method is called. A release outside undoes the press changes and returns the
 * object to the position and order saved in Start.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class s3_drag : MonoBehaviour
{

    /// <summary>
    /// All three events are raised after the tag and name branches of their callback have run, so
    /// listeners see the object already moved or reset.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// Start position that each release branch moves the object back to. OnMouseDrag declares a
    /// local pos of the same name, so dragging leaves this field unchanged.
    /// </summary>
    public Vector3 pos;
    /// <summary>
    /// Sorting order at Start. Press branches raise the order to 60 or 80 so the held object draws
    /// over the scene, and release branches restore this value.
    /// </summary>
    public int sort_ord;

    void Start()
    {
        pos = gameObject.transform.position;
        sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;
    }

    void OnMouseDown()
    {
        // World-space gap between the object and the cursor at the press. It is added back each
        // drag frame so the grabbed point stays under the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The checks are separate ifs rather than else-ifs, so an object whose tag and name both
        // match runs every matching branch.
        if (transform.tag == "wood")
        {
            iTween.Pause(gameObject);
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 80;
            // Wood is turned to 0 degrees while held. OnMouseUp turns it back to 90 if it is
            // released outside its target.
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("downsound").GetComponent<AudioSource>().Play();
        }
        // A tool press shows just that tool's arrow and raises the order to 60, leaving the other
        // arrows as they are.
        if (transform.name == "tool1")
        {
            iTween.Pause(gameObject);
            GameObject.Find("arrw3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            GameObject.Find("down2").GetComponent<AudioSource>().Play();
        }
        if (transform.name == "tool2")
        {
            iTween.Pause(gameObject);
            GameObject.Find("arrw6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            GameObject.Find("down2").GetComponent<AudioSource>().Play();
        }
        if (transform.name == "tool3")
        {
            iTween.Pause(gameObject);
            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            // The sprite is looked up through the object found by the name tool3 and set to
            // presser. Releasing outside the target sets it to presser-b.
            GameObject.Find("tool3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tool3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("presser"));
            GameObject.Find("down2").GetComponent<AudioSource>().Play();
        }
        if (transform.name == "tool4")
        {
            iTween.Pause(gameObject);
            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            GameObject.Find("down2").GetComponent<AudioSource>().Play();
        }
        // A board press hides arrw7 and shows arrw8; a release outside the target reverses both.
        if (transform.name == "cuttingboard")
        {
            iTween.Pause(gameObject);
            GameObject.Find("arrw7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("arrw8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            // Indices 0 to 5 cover six children, so the board must have at least six or GetChild
            // throws. The children go to 61, one above the board's 60, so they keep drawing on top
            // of it while held.
            for (int i = 0; i <= 5; i++)
            {
                gameObject.transform.GetChild(i).GetComponent<tk2dSprite>().SortingOrder = 61;
            }
            GameObject.Find("downsound").GetComponent<AudioSource>().Play();
        }
        if (transform.tag == "paper")
        {
            iTween.Pause(gameObject);
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            // Paper is turned 90 degrees while held, the reverse of wood. Both placement and
            // release turn it back to 0.
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 90);
        }
        if (transform.name == "paperboard")
        {
            iTween.Pause(gameObject);
            GameObject.Find("arrw7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("arrw8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
            GameObject.Find("down2").GetComponent<AudioSource>().Play();
        }

        if (ActionDownEvent != null)
            ActionDownEvent();
    }

    void OnMouseDrag()
    {
        Vector3 curPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 pos = Camera.main.ScreenToWorldPoint(curPos) + offset;
        // z is forced to 0 so the object stays on the scene plane.
        gameObject.transform.position = new Vector3(pos.x, pos.y, 0);
        if (transform.tag == "wood")
        {
            // The wood target is the open rectangle -8.03 < x < -3.7, -3 < y < -1.34. Dropping at
            // (-5, -2) passes all four checks; x = -3.7 exactly fails.
            if (gameObject.transform.position.x > -8.03f)
            {
                if (gameObject.transform.position.y > -3)
                {
                    if (gameObject.transform.position.x < -3.7f)
                    {
                        if (gameObject.transform.position.y < -1.34f)
                        {
                            // Destroy is deferred to the end of the frame, so the later checks and
                            // ActionMoveEvent still run this frame. With the collider also gone,
                            // the wood receives no later mouse events and is not returned to pos.
                            Destroy(gameObject.GetComponent<s3_drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 12;
                            // Snapping to a fixed local position lands every placed piece in the
                            // same spot, however far inside the rectangle it was dropped.
                            gameObject.transform.localPosition = new Vector3(-5.35f, -2.04f);
                            GameObject.Find("s3_Shape").GetComponent<s3_Shape>().placed(gameObject);
                        }
                    }
                }
            }
        }
        if (transform.name == "tool1")
        {
            if (gameObject.transform.position.x > -9.16f)
            {
                if (gameObject.transform.position.y > -2.8f)
                {
                    if (gameObject.transform.position.x < -6.93f)
                    {
                        if (gameObject.transform.position.y < -1.63f)
                        {
                            // Only this component is removed here, so tool1 keeps its collider.
                            // Stop ends its tween instead of leaving it paused.
                            Destroy(gameObject.GetComponent<s3_drag>());
                            iTween.Stop(gameObject);
                            GameObject.Find("arrw3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("placesound").GetComponent<AudioSource>().Play();
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 17;
                            gameObject.transform.localPosition = new Vector3(-8.71f, -1.8f);
                            GameObject.Find("s3_Shape").GetComponent<s3_Shape>().tool();
                        }
                    }
                }
            }
        }
        if (transform.name == "tool2")
        {
            if (gameObject.transform.position.x > -6.25f)
            {
                if (gameObject.transform.position.y > -2.03f)
                {
                    if (gameObject.transform.position.x < -4.65f)
                    {
                        if (gameObject.transform.position.y < -0.96f)
                        {
                            Destroy(gameObject.GetComponent<s3_drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            iTween.Stop(gameObject);
                            GameObject.Find("arrw6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("placesound").GetComponent<AudioSource>().Play();
                            GameObject.Find("metalsound").GetComponent<AudioSource>().Play();
                            // The GameManager flag tool2Check decides the look. When set, tool2
                            // draws at order 20 with the wood-cutter-2 sprite; otherwise it keeps
                            // its sprite and draws at order 22.
                            if (GameManager.Instance.tool2Check)
                            {
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 20;
                                gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("wood-cutter-2"));
                            }
                            else
                            {
                                gameObject.GetComponent<tk2dSprite>().SortingOrder = 22;
                            }
                            gameObject.transform.localPosition = new Vector3(-5.37f, -1.15f);
                            GameObject.Find("s3_Shape").GetComponent<s3_Shape>().tool2(gameObject);
                        }
                    }
                }
            }
        }
        // tool3 is not moved to a fixed spot on placement. It stays where the cursor left it,
        // somewhere inside -8.25 < x < -3.03, -2.93 < y < -0.95.
        if (transform.name == "tool3")
        {
            if (gameObject.transform.position.x > -8.25f)
            {
                if (gameObject.transform.position.y > -2.93f)
                {
                    if (gameObject.transform.position.x < -3.03f)
                    {
                        if (gameObject.transform.position.y < -0.95f)
                        {
                            Destroy(gameObject.GetComponent<s3_drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            iTween.Stop(gameObject);
                            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("tool3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tool3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("presser"));
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 19;
                            GameObject.Find("s3_Shape").GetComponent<s3_Shape>().tool3(gameObject);
                        }
                    }
                }
            }
        }
        // Nothing is destroyed or stopped for tool4, so it stays draggable. While it is held
        // inside -7.89 < x < -3.55, -2.68 < y < -1.04, s3_Shape.tool4 is called on every drag
        // frame. Releasing it still sends it back to pos through OnMouseUp.
        if (transform.name == "tool4")
        {
            if (gameObject.transform.position.x > -7.89f)
            {
                if (gameObject.transform.position.y > -2.68f)
                {
                    if (gameObject.transform.position.x < -3.55f)
                    {
                        if (gameObject.transform.position.y < -1.04f)
                        {
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 19;
                            GameObject.Find("s3_Shape").GetComponent<s3_Shape>().tool4(gameObject);
                        }
                    }
                }
            }
        }
        // cuttingboard and paperboard share the same target, 0.25 < x < 5.05, -3.29 < y < -0.24,
        // and the same snap point (3.94, -0.76).
        if (transform.name == "cuttingboard")
        {
            if (gameObject.transform.position.x > 0.25f)
            {
                if (gameObject.transform.position.y > -3.29f)
                {
                    if (gameObject.transform.position.x < 5.05f)
                    {
                        if (gameObject.transform.position.y < -0.24f)
                        {
                            // Only this component is removed, so the board keeps its collider.
                            Destroy(gameObject.GetComponent<s3_drag>());
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
                            // On placement the same six children go to order 18, above the board's
                            // 16.
                            for (int i = 0; i <= 5; i++)
                            {
                                gameObject.transform.GetChild(i).GetComponent<tk2dSprite>().SortingOrder = 18;
                            }
                            GameObject.Find("placesound").GetComponent<AudioSource>().Play();
                            GameObject.Find("welldone").GetComponent<AudioSource>().Play();
                            gameObject.transform.localPosition = new Vector3(3.94f, -0.76f);
                            GameObject.Find("arrw7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("arrw8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("s3_Shape").GetComponent<s3_Shape>().boardOut(gameObject);
                        }
                    }
                }
            }
        }
        // Paper uses exactly the wood target and snap point, so both land in the same slot.
        // s3_Shape is told through paperPlaced instead of placed.
        if (transform.tag == "paper")
        {
            if (gameObject.transform.position.x > -8.03f)
            {
                if (gameObject.transform.position.y > -3)
                {
                    if (gameObject.transform.position.x < -3.7f)
                    {
                        if (gameObject.transform.position.y < -1.34f)
                        {
                            Destroy(gameObject.GetComponent<s3_drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("placesound").GetComponent<AudioSource>().Play();
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 12;
                            gameObject.transform.localPosition = new Vector3(-5.35f, -2.04f);
                            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
                            GameObject.Find("s3_Shape").GetComponent<s3_Shape>().paperPlaced(gameObject);
                        }
                    }
                }
            }
        }
        // paperboard follows cuttingboard's placement steps but has no children to reorder and
        // reports through paperOut.
        if (transform.name == "paperboard")
        {
            if (gameObject.transform.position.x > 0.25f)
            {
                if (gameObject.transform.position.y > -3.29f)
                {
                    if (gameObject.transform.position.x < 5.05f)
                    {
                        if (gameObject.transform.position.y < -0.24f)
                        {
                            Destroy(gameObject.GetComponent<s3_drag>());
                            GameObject.Find("placesound").GetComponent<AudioSource>().Play();
                            GameObject.Find("welldone").GetComponent<AudioSource>().Play();
                            gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
                            gameObject.transform.localPosition = new Vector3(3.94f, -0.76f);
                            GameObject.Find("arrw7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("arrw8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("s3_Shape").GetComponent<s3_Shape>().paperOut(gameObject);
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
        // The cursor is made visible on every release, whatever the object.
        Cursor.visible = true;
        // Release branches run only while this component is still on the object, which is after
        // any drag that did not remove it. Each branch undoes its press changes and returns the
        // object to pos.
        if (transform.tag == "wood")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 90);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (transform.name == "tool1")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
            // Releasing tool1 also stops the wastep particle system.
            GameObject.Find("wastep").GetComponent<ParticleSystem>().Stop();
        }
        if (transform.name == "tool2")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (transform.name == "tool3")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
            // Releasing tool3 outside its target sets the sprite to presser-b, replacing the
            // presser sprite set on press.
            GameObject.Find("tool3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tool3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("presser-b"));
        }
        if (transform.name == "tool4")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (transform.name == "cuttingboard")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("arrw8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
            // On release the children are drawn one above the board's starting order.
            for (int i = 0; i <= 5; i++)
            {
                gameObject.transform.GetChild(i).GetComponent<tk2dSprite>().SortingOrder = sort_ord + 1;
            }
        }
        if (transform.tag == "paper")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            // Paper goes back to 0 degrees on release, undoing the 90 it got on press.
            gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (transform.name == "paperboard")
        {
            iTween.Resume(gameObject);
            GameObject.Find("arrw7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("arrw8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
            gameObject.transform.position = pos;
        }
        if (ActionUpEvent != null)
            ActionUpEvent();
    }
}
