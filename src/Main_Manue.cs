using UnityEngine;


/// <summary>
/// Animates the title screen. Start records each button's position with an instance of tempObject,
/// moves allObjects[2] to this object's x and a y of 15, and scales allObjects[0] and [1] while
/// naming StartSound, EndingSound and Buttons_Coming as callbacks, giving both a ping-pong shake.
/// Buttons_Coming returns each button to its recorded spot and pulses the first three buttons.
/// AddPlayTween, NextScene, MoreGame and RateUs are not called from this class.
/// </summary>
public class Main_Manue : MonoBehaviour
{
    /// <summary>
    /// Needs at least five entries: 0 and 1 are scaled, 2 is moved, and 3 and 4 are played as
    /// sounds.
    /// </summary>
    public GameObject[] allObjects;
    public GameObject[] Array;
	public GameObject[] arrayPosition;
	public GameObject tempObject;
    // Use this for initialization
    void Start()
    {
		arrayPosition = new GameObject[Array.Length];
		for (int i = 0; i < Array.Length; i++)
		{
			
			arrayPosition[i] = Instantiate(tempObject, Array[i].transform.position, Quaternion.identity) as GameObject;
			arrayPosition[i].name = "object" + i;
			
		}
        GameManager.Instance.MoveToValue(allObjects[2],this.gameObject.transform.position.x,15f,0f,0f,"linear","none","not",this.gameObject);
        GameManager.Instance.ScaleToValue(allObjects[0],1f,1f,1f,6f,1f,"linear","none","StartSound",this.gameObject,"EndingSound",this.gameObject);
        GameManager.Instance.ScaleToValue(allObjects[1], 1f, 1f, 1f, 6f, 1f,"linear","none","StartSound",this.gameObject,"Buttons_Coming",this.gameObject);
		GameManager.Instance.ShakeToValueScale(allObjects[0],0.02f,0.02f,0.01f,3f,0.7f,"linear","PingPong","not",this.gameObject);
		GameManager.Instance.ShakeToValueScale(allObjects[1],0.01f,0.01f,0.01f,3f,1f,"linear","PingPong","not",this.gameObject);
    }
    void Buttons_Coming()
    {
        Debug.Log("casey");
		for (int i = 0; i < arrayPosition.Length; i++)
		{
			// The timing value i is 0 for the first button and 1 for the next, so the buttons
			// arrive one after another.
			GameManager.Instance.MoveToObject(Array[i], arrayPosition[i].transform, 3f, i, "easeOutBounce", "none", "AddPlayTween", this.gameObject);
		}
		GameManager.Instance.ScaleToValue(Array[0], 1.2f, 0.7f, 1f, 2f, 0.3f, "linear", "pingPong", "not", this.gameObject, "not", this.gameObject);
		GameManager.Instance.ScaleToValue(Array[1], 1.2f, 0.7f, 1f, 3f, 0.5f, "linear", "pingPong", "not", this.gameObject, "not", this.gameObject);
		GameManager.Instance.ScaleToValue(Array[2], 1.2f, 0.7f, 1f, 3f, 0.5f, "linear", "pingPong", "not", this.gameObject, "not", this.gameObject);
    }
    void AddPlayTween()
    {
        // AddPlayTween is named for every button's move, so it can run several times; once
        // Array[0] has a PlayButtonTween, the later calls return here.
        if (Array[0].GetComponent<PlayButtonTween>() != null)
        {
            return;
        }
		GameManager.Instance.AddPlayButtonScript (Array [0]);
		GameManager.Instance.AddPlayButtonScript (Array [1]);
    }
    void StartSound()
    {
        GameManager.Instance.AudioPlay(allObjects[3]);
    }
    void EndingSound()
    {
        GameManager.Instance.AudioPlay(allObjects[4]);
    }
    void  NextScene() {
        // Loads scene index 1 after a 3 s wait.
        Invoke("NextScene1", 3f);
    }
    void NextScene1() {
        Application.LoadLevel(1);
    }
    void MoreGame()
    {
        Application.OpenURL("https://play.google.com/store/search?q=alsanex&hl=en");
    }
    void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.caltavia.carwashandrepairsloon&hl=en");
    }
}
