using UnityEngine;

/// <summary>
/// Builds the closing menu. Start shows an interstitial, leaves an instance of tempObject at each
/// button's current position, switches every spriteChange-tagged tk2dSprite to the sprite named img
/// plus GameManager's treeNumber, and moves Button_Manue to this object's x and a y of 15, naming
/// Buttons_Coming as the callback. Buttons_Coming then tweens each button onto its saved marker and
/// starts a ping-pong pulse on buttons 0 to 7.
/// </summary>
public class FinalScene : MonoBehaviour {
    
    
    
    public Button_Script buttonScript;
    public GameObject[] buttons;
    public GameObject[] objects;
    public GameObject tempObject;
  
    public GameObject Button_Manue;
    public GameObject buttonComingSound;
    public GameObject character;
    public GameObject[] fruitArray;
	// Use this for initialization
	void Start () {
        
        ShowAds.Instance.ShowAdmobInterstitial();
        buttonScript.Buttons_Coming();
        // The markers are created before any button moves, so objects[i] keeps the position button
        // i had in the scene; objects always has the same length as buttons.
        objects = new GameObject[buttons.Length];
        for (int i = 0; i < buttons.Length; i++)
        {
            objects[i] = Instantiate(tempObject, buttons[i].transform.position, Quaternion.identity) as GameObject;
            objects[i].name = "object" + i;
        }
        fruitArray = GameObject.FindGameObjectsWithTag("spriteChange");
        for (int i = 0; i < fruitArray.Length; i++)
        {



            // With a treeNumber of 4, each sprite switches to img4 from its own collection.
            fruitArray[i].GetComponent<tk2dSprite>().SetSprite(fruitArray[i].GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("img" + GameManager.Instance.treeNumber));
        }
        GameManager.Instance.MoveToValue(Button_Manue,this.gameObject.transform.position.x,15f,0f,0f,"linear","none","Buttons_Coming",this.gameObject);
    }
    void Buttons_Coming()
    {
        for (int i = 0; i < objects.Length; i++)
        {
            GameManager.Instance.AudioPlay(buttonComingSound);
            // The i + 1 timing value grows per button, 1 for button 0 and 2 for button 1, so the
            // buttons arrive one after another, with one sound played per button.
            GameManager.Instance.MoveToObject(buttons[i], objects[i].transform, 3f, i + 1, "easeOutBounce", "none", "AddPlayTween", this.gameObject);
        }
        // Indexes 0 to 7 are fixed, so buttons needs at least eight entries; a button scaled 1 by
        // 1 pulses toward 1.1 by 0.8.
        GameManager.Instance.ScaleToValue(buttons[0], buttons[0].transform.localScale.x + 0.1f, buttons[0].transform.localScale.y - 0.2f, 1f, 2f, 0.3f, "linear", "pingPong", "not", this.gameObject, "not", this.gameObject);
        GameManager.Instance.ScaleToValue(buttons[1], buttons[1].transform.localScale.x + 0.1f, buttons[1].transform.localScale.y - 0.2f, 1f, 3f, 0.5f, "linear", "pingPong", "not", this.gameObject, "not", this.gameObject);
        GameManager.Instance.ScaleToValue(buttons[2], buttons[2].transform.localScale.x + 0.1f, buttons[2].transform.localScale.y - 0.2f, 1f, 3f, 0.5f, "linear", "pingPong", "not", this.gameObject, "not", this.gameObject);
        GameManager.Instance.ScaleToValue(buttons[3], buttons[3].transform.localScale.x + 0.1f, buttons[3].transform.localScale.y - 0.2f, 1f, 3f, 0.5f, "linear", "pingPong", "not", this.gameObject, "not", this.gameObject);
        GameManager.Instance.ScaleToValue(buttons[4], buttons[4].transform.localScale.x + 0.1f, buttons[4].transform.localScale.y - 0.2f, 1f, 3f, 0.5f, "linear", "pingPong", "not", this.gameObject, "not", this.gameObject);
        GameManager.Instance.ScaleToValue(buttons[5], buttons[5].transform.localScale.x + 0.1f, buttons[5].transform.localScale.y - 0.2f, 1f, 3f, 0.5f, "linear", "pingPong", "not", this.gameObject, "not", this.gameObject);
        GameManager.Instance.ScaleToValue(buttons[6], buttons[6].transform.localScale.x + 0.1f, buttons[6].transform.localScale.y - 0.2f, 1f, 3f, 0.5f, "linear", "pingPong", "not", this.gameObject, "not", this.gameObject);
        GameManager.Instance.ScaleToValue(buttons[7], buttons[7].transform.localScale.x + 0.1f, buttons[7].transform.localScale.y - 0.2f, 1f, 3f, 0.5f, "linear", "pingPong", "not", this.gameObject, "not", this.gameObject);
        Debug.Log("casey");
    }
	// Update is called once per frame
	void Update () {
	
	}
   
   
}
