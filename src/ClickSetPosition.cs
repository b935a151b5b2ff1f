/*
 * Drives dragging of the object that owns coroutineScript, with behaviour chosen by
 * Application.loadedLevel and, in many branches, by the dragged object's name. OnMouseDown stores
 * an offset and starts pickup sounds and shake tweens. OnMouseDrag points coroutineScript.Target
 * at the mouse and tests the dragged object's position against the renderer bounds of objects
 * named tree1Rect, tree2Rect and tree3Rect, triggering the next step on Cuttin_Script, WoodLayOut,
 * BirdScript or HousePrepartion. OnMouseUp stops or resumes those effects. ActionDownEvent and
 * ActionUpEvent let other scripts react to press and release.
 */
using UnityEngine;
/// <summary>
/// The mouse callbacks below fire only for a collider on this object, and OnMouseDrag also compares
/// the raycast hit against this object, so RequireComponent makes Unity add a BoxCollider when the
/// script is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class ClickSetPosition : MonoBehaviour
{
    /// <summary>
    /// Component on the object that actually moves, which can be a different object from the one
    /// carrying this script; when it is null, press and release only raise their events and the
    /// drag handler does nothing.
    /// </summary>
    public PropertiesAndCoroutine coroutineScript;
    Vector3 screenPoint;
    /// <summary>
    /// Set in OnMouseDown as the dragged object's position minus the mouse's world point, and added
    /// back to the mouse's world point in OnMouseDrag.
    /// </summary>
    Vector3 offset;
    /// <summary>
    /// Supplies the machine and catch sounds, the three line objects and the Tool functions used in
    /// scene index 1.
    /// </summary>
    public Cuttin_Script CuttingScript;
    /// <summary>
    /// Plays the same role as CuttingScript for scene index 4; on release there, tweens on its own
    /// GameObject are stopped too.
    /// </summary>
    public WoodLayOut woodLayOut;
    public GameObject stretchPipe;
    /// <summary>
    /// Supplies the pickup and completion sounds, the arrayPosition snap targets and the PartN
    /// steps used in scene index 8.
    /// </summary>
    public HousePrepartion housePreparation;

    /// <summary>
    /// Raised at the end of every OnMouseDown, after any level-specific handling.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    /// <summary>
    /// Raised at the end of every OnMouseUp, after the cursor is shown and any tweens are stopped
    /// or resumed.
    /// </summary>
    public event System.Action ActionUpEvent;
    /// <summary>
    /// Runs once when the pointer is pressed on this object's collider. The level checks are
    /// separate ifs rather than else-ifs, but since each tests a different loadedLevel value, at
    /// most one of them runs per press.
    /// </summary>
    void OnMouseDown()
    {
        if (coroutineScript != null)
        
        {
            // The mouse is converted to world space and subtracted from the dragged object's
            // position; for example an object at x 2, y 1 pressed at world point x 1.5, y 1 gives
            // an offset with x 0.5 and y 0.
            offset = coroutineScript.gameObject.transform.position -
                Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));


            // Level numbers are build indices, so reordering scenes in the build settings changes
            // which branch runs. In scene 1 only the object named tool gets the machine and catch
            // sounds plus a shake on scale and rotation; OnMouseUp stops the machine sound and the
            // tool's tweens again.
            if (Application.loadedLevel == 1 && coroutineScript.gameObject.name == "tool")
            {
                GameManager.Instance.AudioPlay(CuttingScript.machineSound);
                GameManager.Instance.AudioPlay(CuttingScript.toolCatchSound);

                GameManager.Instance.ShakeToValueScale(coroutineScript.gameObject, 0.01f, 0.01f, 0.01f, 3, 0, "linear", "PingPong", "not", gameObject);
                GameManager.Instance.ShakeToValueRotation(coroutineScript.gameObject, .01f, .01f, 5, 3, 0, "linear", "pingPong", "not", gameObject);
            }
            // Scene 3 plays the AudioSource of the object named toolCatchSound for any dragged
            // object, with no name check; GameObject.Find returns null when no active object has
            // that name, and the .audio access then throws.
            if (Application.loadedLevel == 3)
            {
                GameObject.Find("toolCatchSound").audio.Play();
            }
            // Same as scene 1, but the sounds come from woodLayOut.
            if (Application.loadedLevel == 4 && coroutineScript.gameObject.name == "tool")
            {
                GameManager.Instance.AudioPlay(woodLayOut.machineSound);
                GameManager.Instance.AudioPlay(woodLayOut.toolCatchSound);
               
                GameManager.Instance.ShakeToValueScale(coroutineScript.gameObject, 0.01f, 0.01f, 0.01f, 3, 0, "linear", "PingPong", "not", gameObject);
                GameManager.Instance.ShakeToValueRotation(coroutineScript.gameObject, .01f, .01f, 5, 3, 0, "linear", "pingPong", "not", gameObject);
            }

           
                // In scene 8 this runs for whatever object coroutineScript belongs to, whatever
                // its name: both pickup sounds play and that object's tweens are stopped, and
                // OnMouseUp resumes them.
                if (Application.loadedLevel == 8 && coroutineScript.gameObject == coroutineScript.gameObject)
                {
                    GameManager.Instance.AudioPlay(housePreparation.toolPickSound1);
                    GameManager.Instance.AudioPlay(housePreparation.toolPickSound2);
                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                }           
        }
        // The event fires even when coroutineScript is null; the null check only skips it when
        // nothing has subscribed.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    /// <summary>
    /// Unity calls this every frame while the press that started on this collider is held, so each
    /// matching branch below runs repeatedly rather than once. Every scene that reaches a rectangle
    /// test needs active objects with those names and renderers, since GameObject.Find returns null
    /// otherwise.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        if (coroutineScript != null)
        {
            // When a dragged object is set, the rectangle tests below use that object's own
            // current position, not the mouse-based value computed just above.
            curPosition = coroutineScript.gameObject.transform.position;
           
            // If the ray hits nothing, rayHit keeps its default value and its collider is null,
            // which the next check handles.
            Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit rayHit;
            Physics.Raycast(ray1, out rayHit);
            
            // Target moves only while the first collider under the mouse is this object's own; if
            // the pointer slides off, or another collider is in front, Target keeps its last
            // value.
            if (rayHit.collider != null && rayHit.collider.gameObject == gameObject)
            {
                coroutineScript.Target = rayHit.point;
            }
            // Each rectangle test is four nested strict comparisons against the world-space bounds
            // of the named renderer, so a position exactly on an edge counts as outside; with
            // bounds from x -2 to 2, x = 2 fails. Rectangles are tried in order 1, 2, 3 and the
            // first hit returns, so where they overlap the lower-numbered one wins.
            if (Application.loadedLevel == 1 && coroutineScript.gameObject.name == "tool")
            {
                if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                {
                    if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                    {
                        if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                        {
                            if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                            {
                                // Inside tree1Rect, the tweens on line3 and line2 are stopped,
                                // leaving line1 alone, before Tool1Fucntion runs; because drag
                                // repeats each frame, Tool1Fucntion is called on every frame the
                                // tool stays inside.
                                GameManager.Instance.ItweenStop(CuttingScript.line3);
                                GameManager.Instance.ItweenStop(CuttingScript.line2);
                                CuttingScript.Tool1Fucntion();
                                return;
                            }
                        }
                    }
                }
                if (curPosition.x > GameObject.Find("tree2Rect").renderer.bounds.min.x)
                {
                    if (curPosition.x < GameObject.Find("tree2Rect").renderer.bounds.max.x)
                    {
                        if (curPosition.y > GameObject.Find("tree2Rect").renderer.bounds.min.y)
                        {
                            if (curPosition.y < GameObject.Find("tree2Rect").renderer.bounds.max.y)
                            {
                                // Inside tree2Rect the other two lines, line3 and line1, are
                                // stopped and Tool2Fucntion runs.
                                GameManager.Instance.ItweenStop(CuttingScript.line3);
                                GameManager.Instance.ItweenStop(CuttingScript.line1);
                                CuttingScript.Tool2Fucntion();
                                return;
                            }
                        }
                    }
                }
                if (curPosition.x > GameObject.Find("tree3Rect").renderer.bounds.min.x)
                {
                    if (curPosition.x < GameObject.Find("tree3Rect").renderer.bounds.max.x)
                    {
                        if (curPosition.y > GameObject.Find("tree3Rect").renderer.bounds.min.y)
                        {
                            if (curPosition.y < GameObject.Find("tree3Rect").renderer.bounds.max.y)
                            {
                                // Inside tree3Rect, line2 and line1 are stopped and Tool3Fucntion
                                // runs.
                                GameManager.Instance.ItweenStop( CuttingScript.line2);
                                GameManager.Instance.ItweenStop(CuttingScript.line1);
                                CuttingScript.Tool3Fucntion();
                                return;
                            }
                        }
                    }
                }
                // Reached only when the tool lies outside all three rectangles, so every line's
                // tween is stopped.
                GameManager.Instance.ItweenStop(CuttingScript.line1);
                GameManager.Instance.ItweenStop(CuttingScript.line2);
                GameManager.Instance.ItweenStop(CuttingScript.line3);
            }
            // Scene 4 uses the same three rectangles as scene 1 but calls the woodLayOut Tool
            // functions without stopping the other lines first.
            if (Application.loadedLevel == 4 && coroutineScript.gameObject.name == "tool")
            {
                if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                {
                    if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                    {
                        if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                        {
                            if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                            {
                                woodLayOut.Tool1Fucntion();
                               
                                return;
                            }
                        }
                    }
                }
                if (curPosition.x > GameObject.Find("tree2Rect").renderer.bounds.min.x)
                {
                    if (curPosition.x < GameObject.Find("tree2Rect").renderer.bounds.max.x)
                    {
                        if (curPosition.y > GameObject.Find("tree2Rect").renderer.bounds.min.y)
                        {
                            if (curPosition.y < GameObject.Find("tree2Rect").renderer.bounds.max.y)
                            {
                                woodLayOut.Tool2Fucntion();
                                return;
                            }
                        }
                    }
                }
                if (curPosition.x > GameObject.Find("tree3Rect").renderer.bounds.min.x)
                {
                    if (curPosition.x < GameObject.Find("tree3Rect").renderer.bounds.max.x)
                    {
                        if (curPosition.y > GameObject.Find("tree3Rect").renderer.bounds.min.y)
                        {
                            if (curPosition.y < GameObject.Find("tree3Rect").renderer.bounds.max.y)
                            {
                                woodLayOut.Tool3Fucntion();
                                return;
                            }
                        }
                    }
                }
               
               
                // The early returns above keep this from running while the tool is inside any
                // rectangle, so the three woodLayOut lines stop only when it is outside all of
                // them.
                GameManager.Instance.ItweenStop(woodLayOut.line1);
                GameManager.Instance.ItweenStop(woodLayOut.line2);
                GameManager.Instance.ItweenStop(woodLayOut.line3);
            }
            // In scene 3 only the object named kunda reacts, and only tree1Rect is tested.
            if (Application.loadedLevel == 3 && coroutineScript.gameObject.name == "kunda")
            {
                if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                {
                    if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                    {
                        if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                        {
                            if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                            {
                                // Snaps the piece to the fixed local position (-6.08, 2.3, 1),
                                // then destroys its PropertiesAndCoroutine, Rigidbody2D and
                                // PolygonCollider2D; Unity carries out Destroy at the end of the
                                // frame.
                                coroutineScript.gameObject.transform.localPosition = new Vector3(-6.08f, 2.3f, 1);
                                Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                Destroy(coroutineScript.gameObject.GetComponent<Rigidbody2D>());
                                Destroy(coroutineScript.gameObject.GetComponent<PolygonCollider2D>());
                                // BirdScript on the object named TruckBody is enabled once the
                                // piece has been placed.
                                GameObject.Find("TruckBody").GetComponent<BirdScript>().enabled = true;
                                return;
                            }
                        }
                    }
                }

            }
            // Scene 8 has one block per piece named house2 to house13, all tested against
            // tree1Rect. Each snaps the piece to arrayPosition at the piece number minus two,
            // removes its PropertiesAndCoroutine, plays the three completion sounds, stops its
            // tweens and calls the Part method with the same number; house13 therefore needs
            // arrayPosition to hold at least 12 entries.
            if (Application.loadedLevel == 8)
            {
                // Names are compared exactly, so a piece named outside house2 to house13 can be
                // dragged but never reaches a placement block.
                if (coroutineScript.gameObject.name == "house2")
                {


                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    // house2 takes the world position of arrayPosition[0].
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[0].transform.position;
                                    // Once this component is gone, Unity reports it as null, so if
                                    // it is the one coroutineScript refers to, later drag and
                                    // release calls skip every branch for this piece.
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    // Part2 is called only after the sounds start and the piece's
                                    // tweens are stopped.
                                    housePreparation.Part2();
                                    return;
                                }
                            }
                        }
                    }
                }
                // house3 goes to arrayPosition[1] and triggers Part3.
                if (coroutineScript.gameObject.name == "house3")
                {
                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[1].transform.position;
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    housePreparation.Part3();
                                    return;
                                }
                            }
                        }
                    }

                }
                // house4 goes to arrayPosition[2] and triggers Part4.
                if (coroutineScript.gameObject.name == "house4")
                {
                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[2].transform.position;
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    housePreparation.Part4();
                                    return;
                                }
                            }
                        }
                    }

                }
                // house5 goes to arrayPosition[3] and triggers Part5.
                if (coroutineScript.gameObject.name == "house5")
                {
                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[3].transform.position;
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    housePreparation.Part5();
                                    return;
                                }
                            }
                        }
                    }
                }
                // house6 goes to arrayPosition[4] and triggers Part6.
                if (coroutineScript.gameObject.name == "house6")
                {
                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[4].transform.position;
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    housePreparation.Part6();
                                    return;
                                }
                            }
                        }
                    }
                }
                // house7 goes to arrayPosition[5] and triggers Part7.
                if (coroutineScript.gameObject.name == "house7")
                {
                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[5].transform.position;
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    housePreparation.Part7();
                                    return;
                                }
                            }
                        }
                    }
                }
                // house8 goes to arrayPosition[6] and triggers Part8.
                if (coroutineScript.gameObject.name == "house8")
                {
                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[6].transform.position;
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    housePreparation.Part8();
                                    return;
                                }
                            }
                        }
                    }
                }
                // house9 goes to arrayPosition[7] and triggers Part9.
                if (coroutineScript.gameObject.name == "house9")
                {
                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[7].transform.position;
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    housePreparation.Part9();
                                    return;
                                }
                            }
                        }
                    }
                }
                // house10 goes to arrayPosition[8] and triggers Part10.
                if (coroutineScript.gameObject.name == "house10")
                {
                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[8].transform.position;
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    housePreparation.Part10();
                                    return;
                                }
                            }
                        }
                    }
                }
                // house11 goes to arrayPosition[9] and triggers Part11.
                if (coroutineScript.gameObject.name == "house11")
                {
                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[9].transform.position;
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    housePreparation.Part11();
                                    return;
                                }
                            }
                        }
                    }
                }
                // house12 goes to arrayPosition[10] and triggers Part12.
                if (coroutineScript.gameObject.name == "house12")
                {
                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[10].transform.position;
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    housePreparation.Part12();
                                    return;
                                }
                            }
                        }
                    }
                }
                // house13 goes to arrayPosition[11], the highest index used, and triggers Part13.
                if (coroutineScript.gameObject.name == "house13")
                {
                    if (curPosition.x > GameObject.Find("tree1Rect").renderer.bounds.min.x)
                    {
                        if (curPosition.x < GameObject.Find("tree1Rect").renderer.bounds.max.x)
                        {
                            if (curPosition.y > GameObject.Find("tree1Rect").renderer.bounds.min.y)
                            {
                                if (curPosition.y < GameObject.Find("tree1Rect").renderer.bounds.max.y)
                                {
                                    coroutineScript.gameObject.transform.localPosition = housePreparation.arrayPosition[11].transform.position;
                                    Destroy(coroutineScript.gameObject.GetComponent<PropertiesAndCoroutine>());
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound1);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound2);
                                    GameManager.Instance.AudioPlay(housePreparation.actionCompleteSound3);
                                    GameManager.Instance.ItweenStop(coroutineScript.gameObject);
                                    housePreparation.Part13();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Unity calls this when the press that began on this collider is released, whether or not the
    /// pointer is still over it. The cursor is shown again first, even when coroutineScript is
    /// null.
    /// </summary>
    void OnMouseUp()
    {
        Screen.showCursor = true;
        if (coroutineScript != null)
        {
            // Stops the machine sound started on press and the tool's shake tweens; the catch
            // sound is not stopped here.
            if (Application.loadedLevel == 1 && coroutineScript.gameObject.name == "tool")
            {
                GameManager.Instance.AudioStop(CuttingScript.machineSound);
                GameManager.Instance.ItweenStop(coroutineScript.gameObject);
            }
            // Scene 3 plays the object named fallingSound on every release of any dragged object,
            // pairing with the catch sound played on press.
            if (Application.loadedLevel == 3)
            {
                GameObject.Find("fallingSound").audio.Play();
            }
            // Scene 4 stops the tool's tweens, the machine sound, and any tweens on woodLayOut's
            // own GameObject.
            if (Application.loadedLevel == 4 && coroutineScript.gameObject.name == "tool")
            {
                GameManager.Instance.ItweenStop(coroutineScript.gameObject);

                GameManager.Instance.AudioStop(woodLayOut.machineSound);
                
                GameManager.Instance.ItweenStop(woodLayOut.gameObject);
            }
            // In scene 8 the tweens stopped on press are resumed and a short scale shake is added
            // to the released piece; a piece whose PropertiesAndCoroutine was destroyed on
            // placement no longer reaches this branch if that was coroutineScript.
            if (Application.loadedLevel == 8 && coroutineScript.gameObject == coroutineScript.gameObject)
            {
                GameManager.Instance.ItweenResume(coroutineScript.gameObject);
                GameManager.Instance.ShakeToValueScale(coroutineScript.gameObject, 0.03f, 0.03f, 0.01f, 3, 0.1f, "linear", "PingPong", "not", gameObject);
            }
        }
        // Raised after all level handling on every release, including when coroutineScript is
        // null.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

}
