using UnityEngine;

/// <summary>
/// Runs the tree selection screen. Start shows an interstitial, resets GameManager's treeNumber to
/// 1 and pulses the four trees, the back button and the name; each Next_Scene method stores a
/// number and loads the scene with that same index.
/// </summary>
public class Selection_Scripts : MonoBehaviour {

    public GameObject tree1;
    public GameObject tree2;
    public GameObject tree3;
    public GameObject tree4;
    public GameObject backButton;
    public GameObject name;
	// Use this for initialization
	void Start () {
        
        ShowAds.Instance.ShowAdmobInterstitial();
        GameManager.Instance.treeNumber =1;
		GameManager.Instance.ScaleToValue(tree1,1.2f,0.9f,1f,3f,0.5f,"linear","pingPong","not",this.gameObject,"not",this.gameObject);
		GameManager.Instance.ScaleToValue(tree2,1.2f,0.95f,1f,3f,0.5f,"linear","pingPong","not",this.gameObject,"not",this.gameObject);
		GameManager.Instance.ScaleToValue(tree3,1.2f,0.95f,1f,3f,0.5f,"linear","pingPong","not",this.gameObject,"not",this.gameObject);
		GameManager.Instance.ScaleToValue(tree4,1.2f,0.95f,1f,3f,0.5f,"linear","pingPong","not",this.gameObject,"not",this.gameObject);
		GameManager.Instance.ScaleToValue(backButton,0.9f,0.7f,1f,3f,0.5f,"linear","pingPong","not",this.gameObject,"not",this.gameObject);
		GameManager.Instance.ScaleToValue(name,0.6f,0.8f,1f,3f,0.5f,"linear","pingPong","not",this.gameObject,"not",this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void Next_Scene1()
    {
        // treeNumber serves as the scene index, 3 to 6, and FinalScene and TrailiScene read it to
        // pick sprites img3 to img6, so changing one changes both.
        GameManager.Instance.treeNumber = 3;
        Application.LoadLevel(GameManager.Instance.treeNumber);
    }
    void Next_Scene2()
    {
        GameManager.Instance.treeNumber = 4;
        Application.LoadLevel(GameManager.Instance.treeNumber);
    }
    void Next_Scene3()
    {
        GameManager.Instance.treeNumber = 5;
        Application.LoadLevel(GameManager.Instance.treeNumber);
    }
    void Next_Scene4()
    {
        GameManager.Instance.treeNumber = 6;
        Application.LoadLevel(GameManager.Instance.treeNumber);
    }
    void BackScene()
    {
        // Loads the scene whose build index is one below the current one.
        Application.LoadLevel(Application.loadedLevel-1);
    }
}
