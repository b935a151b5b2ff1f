using UnityEngine;

/// <summary>
/// Runs a cutting sequence. The tool slides in and, through the AddDrag name passed to
/// MoveToObjectParams, gets a PropertiesAndCoroutine that bg's ClickSetPosition then holds.
/// Tool1Fucntion, Tool2Fucntion and Tool3Fucntion grow a line's scale and name Tree1Broken,
/// Tree2Broken or Tree3Broken, which play sounds and rotate the matching tree. Update polls until
/// all three trees reach their final rotations, then removes the drag component, stops the machine
/// sound and the tool's tweens, slides the tool off to x -10 and names SceneComplete to bring in
/// the buttons.
/// </summary>
public class Cuttin_Script : MonoBehaviour {
	public GameObject Tool1;
	public Transform tool1Position;
	private int  dragCounnter;
	public GameObject bg;
	public GameObject line1;
	public GameObject line2;
	public GameObject line3;
	public GameObject tree1;
	public GameObject tree2;
	public GameObject tree3;
    /// <summary>
    /// Guards the finishing block in Update so it runs once; that block clears it after the first
    /// match.
    /// </summary>
    bool machineRun = true;
    public Button_Script1 button_Script;
    public GameObject toolComingSound;
    public GameObject toolPicSound;
    public GameObject finishSound;
    public GameObject machineSound;
    public GameObject treeDropingSound;
    public GameObject toolCatchSound;
    public GameObject actionCompleteSound;
	public GameObject actionCompleteSound1;
	public GameObject actionCompleteSound2;
	// Use this for initialization
	void Start () {
        machineRun = true;
        GameManager.Instance.MoveToObjectParams(Tool1, tool1Position, 3f, 1f, "easeoutbounce", "none", "AddDrag", this.gameObject,Tool1);
        GameManager.Instance.AudioPlay(toolComingSound);
	}
	
	// Update is called once per frame
	void Update () {
        // Unity's quaternion == allows a small tolerance, so this matches once each rotation tween
        // ends; these angles must stay equal to those in Tree1Broken, Tree2Broken and Tree3Broken,
        // or the scene never completes.
        if(tree1.transform.localRotation == Quaternion.Euler(0, 0, -122) && tree2.transform.localRotation == Quaternion.Euler(0, 0, 136.77f) && tree3.transform.localRotation == Quaternion.Euler(0, 0, 136.77f) && machineRun == true) {
            // The drag component is removed and the tool's running tweens are stopped before the
            // exit move starts.
            Destroy(Tool1.GetComponent<PropertiesAndCoroutine>());
            GameManager.Instance.AudioStop(machineSound);
			GameManager.Instance.AudioPlay(actionCompleteSound1);
			GameManager.Instance.AudioPlay(actionCompleteSound2);
            GameManager.Instance.ItweenStop(Tool1);
            GameManager.Instance.MoveToValue(Tool1, -10, Tool1.transform.position.y, 2f, 1f, "easeinoutback", "none", "SceneComplete", this.gameObject);
            machineRun = false;
        }
	}
	void AddDrag(GameObject tool1)
	{
        Debug.Log("jordannnnnnnnnnnnnnnnnnn");
            tool1.AddComponent<PropertiesAndCoroutine>();
            // Overwrites whatever component bg's ClickSetPosition held before with the one just
            // added to this tool.
            bg.GetComponent<ClickSetPosition>().coroutineScript = tool1.GetComponent<PropertiesAndCoroutine>();
	}
    public void Tool1Fucntion()
    {
        GameManager.Instance.ScaleToValue(line1,1f,1f,1f,10f,0.5f,"linear","none","not",this.gameObject,"Tree1Broken",this.gameObject);
        
    }
    void Tree1Broken()
    {
        GameManager.Instance.AudioPlay(treeDropingSound);
		GameManager.Instance.AudioPlay(actionCompleteSound);
        GameManager.Instance.RotateToValue(tree1,0,0,-122f,3f,1f,"linear","none","not",this.gameObject);
    }
    public void Tool2Fucntion()
    {
        GameManager.Instance.ScaleToValue(line2, 1f, 1f, 1f, 5f, 0.5f, "linear", "none", "not", this.gameObject, "Tree2Broken", this.gameObject);

    }
    void Tree2Broken()
    {
        GameManager.Instance.AudioPlay(treeDropingSound);
		GameManager.Instance.AudioPlay(actionCompleteSound);
        GameManager.Instance.RotateToValue(tree2, 0, 0, 136.77f, 3f, 1f, "linear", "none", "not", this.gameObject);
    }
   public void Tool3Fucntion()
    {
        GameManager.Instance.ScaleToValue(line3, 1f, 1f, 1f, 5f, 0.5f, "linear", "none", "not", this.gameObject, "Tree3Broken", this.gameObject);

    }
    void Tree3Broken()
    {
        GameManager.Instance.AudioPlay(actionCompleteSound);
        GameManager.Instance.AudioPlay(treeDropingSound);
        GameManager.Instance.RotateToValue(tree3, 0, 0, 136.77f, 3f, 1f, "linear", "none", "not", this.gameObject);
    }
    void SceneComplete()
    {
        button_Script.Buttons_Coming();
    }
}
