/*
 * Keeps two line renderers stretched from fixed origins to moving attachment points and drives a
 * crane. The kunda object slides up or down in FixedUpdate according to state set by UpSideScale,
 * DownSideScale and WireStop, while RightSideScale, LeftSideScale and ItweenStop tween or halt
 * stretchPipe's scale. Each of these motion methods sets isKinematic on every Rigidbody2D in
 * trainingScript.things: starting methods freeze them and stopping methods release them. Start
 * slides hole into place and names Hole as the callback that enables its collider; Hole1 and Hole2
 * do the same for the other holes through Hole11 and Hole22.
 */
using UnityEngine;

public class CranScript : MonoBehaviour
{
    public LineRenderer line1;
    public LineRenderer line2;
    public GameObject line1StartingOrigin;
    public GameObject line2StartingOrigin;
    public GameObject lineAttach1;
    public GameObject lineAttach2;
    public GameObject stretchPipe;
    public GameObject kunda;
    public GameObject wire1;
    public GameObject wire2;
    /// <summary>
    /// Motion code for kunda: 1 moves up, 0 moves down, and 2 (or any other value) leaves it still;
    /// FixedUpdate also checks that kundaGoingUp agrees.
    /// </summary>
    private int kundaMotion;
    private bool kundaGoingUp;
    public GameObject hole;
    public GameObject hole1;
    public GameObject hole2;
    public GameObject holePosition;
    public GameObject holePosition1;
    public GameObject holePosition2;
    public float maxSpeed = 10f;
    public Vector2 speed = new Vector2(2, 2);
    public GameObject actionCompleteSound;
    public int holeNumber;
    public Training_Script trainingScript;
    public Button_Script buttonScript;

    // Use this for initialization

    void Start()
    {
        SetLineStarts();
        // Set to 2 because the field's default of 0, together with kundaGoingUp defaulting to
        // false, would match the downward branch in FixedUpdate.
        kundaMotion = 2;
        holeNumber = 0;
        buttonScript.Buttons_Coming();
        GameManager.Instance.MoveToObject(hole,holePosition.transform,3f,1f,"easeoutbounce","none","Hole",this.gameObject);
        ShowAds.Instance.ShowAdmobInterstitial();
    }
    void Hole()
    {
        hole.GetComponent<CircleCollider2D>().enabled = true;
    }
    public void Hole1()
    {
        GameManager.Instance.MoveToObject(hole1, holePosition1.transform, 3f, 1f, "easeoutbounce", "none", "Hole11", this.gameObject);
    }
    void Hole11()
    {
        hole1.GetComponent<CircleCollider2D>().enabled = true;
    }
    public void Hole2()
    {
        GameManager.Instance.MoveToObject(hole2, holePosition2.transform, 3f, 1f, "easeoutbounce", "none", "Hole22", this.gameObject);
    }
    void Hole22()
    {
        hole2.GetComponent<CircleCollider2D>().enabled = true;
    }
    // Update is called once per frame
    void Update()
    {
        // Index 1 is the end point; both ends are rewritten every frame so the lines follow the
        // attachments and origins as they move.
        line1.SetPosition(1, lineAttach1.transform.position);
        line2.SetPosition(1, lineAttach2.transform.position);
        SetLineStarts();
    }
    void SetLineStarts()
    {
        line1.SetPosition(0, line1StartingOrigin.transform.position);
        line2.SetPosition(0, line2StartingOrigin.transform.position);
    }
    void FixedUpdate()
    {
        if(kundaGoingUp == true && kundaMotion == 1) {
            Vector2 step = new Vector2(0, speed.y);
            // Inside FixedUpdate, Time.deltaTime gives the fixed step, so with speed.y of 2 and a
            // 0.02 s step kunda rises 0.04 units per step.
            step *= Time.deltaTime;
            kunda.transform.Translate(step);
        }
        if(kundaGoingUp == false && kundaMotion == 0) {
            Vector2 step = new Vector2(0, -speed.y);
            step *= Time.deltaTime;
            kunda.transform.Translate(step);
        }
    }
    void RightSideScale()
    {
        // Tweens stretchPipe toward an x scale of -1 (LeftSideScale tweens toward -0.06) and
        // freezes the things while the pipe changes; ItweenStop stops the tween and unfreezes
        // them.
        GameManager.Instance.ScaleToValue(stretchPipe, -1f, (0.7567568f), 1f, 3f, 0.5f, "linear", "none", "not", this.gameObject, "not", this.gameObject);
        for(int i = 0; i < trainingScript.things.Length; i++) {
            trainingScript.things[i].GetComponent<Rigidbody2D>().isKinematic = true;
        }
    }
    void LeftSideScale()
    {
        GameManager.Instance.ScaleToValue(stretchPipe, -0.06f, (0.7567568f), 1f, 3f, 0.5f, "linear", "none", "not", this.gameObject, "not", this.gameObject);
        for(int i = 0; i < trainingScript.things.Length; i++) {
            trainingScript.things[i].GetComponent<Rigidbody2D>().isKinematic = true;
        }
    }
    void ItweenStop()
    {
        GameManager.Instance.ItweenStop(stretchPipe);
        for(int i = 0; i < trainingScript.things.Length; i++) {
            trainingScript.things[i].GetComponent<Rigidbody2D>().isKinematic = false;
        }
    }
    void UpSideScale()
    {
        kundaGoingUp = true;
        kundaMotion = 1;
        for(int i = 0; i < trainingScript.things.Length; i++) {
            trainingScript.things[i].GetComponent<Rigidbody2D>().isKinematic = true;
        }
    }
    void DownSideScale()
    {
        kundaGoingUp = false;
        kundaMotion = 0;
        for(int i = 0; i < trainingScript.things.Length; i++) {
            trainingScript.things[i].GetComponent<Rigidbody2D>().isKinematic = true;
        }
    }
    void WireStop()
    {
        for(int i = 0; i < trainingScript.things.Length; i++) {
            trainingScript.things[i].GetComponent<Rigidbody2D>().isKinematic = false;
        }
        // Returns to the idle code so FixedUpdate stops moving kunda.
        kundaMotion = 2;
    }
}
