using UnityEngine;

public class RoopLine1 : MonoBehaviour {

    public LineRenderer lineToBulb;
    public GameObject lineStartingOrigin;
    public GameObject Pot;
    // Use this for initialization
    void Start()
    {
        SetLineStart();
    }

    // Update is called once per frame
    void Update()
    {
        lineToBulb.SetPosition(1, Pot.transform.position);
        SetLineStart();
    }
    void SetLineStart()
    {
        lineToBulb.SetPosition(0, lineStartingOrigin.transform.position);
    }
}
