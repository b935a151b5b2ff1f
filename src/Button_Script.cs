/*
 * Builds a marker from tempObject at each button's position, then tweens the buttons to those
 * markers and scales the first two. The navigation methods start an interstitial ad through
 * ShowAds and then load a scene, some after a 3-second delay.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Common;

public class Button_Script : MonoBehaviour
{

    public GameObject[] buttons;
    public GameObject[] objects;
    public GameObject tempObject;
    public GameObject Button_Manue;
    public GameObject buttonComingSound;
    Vector2 pos;

    // Use this for initialization
    void Start()
    {
        // objects runs parallel to buttons: objects[i] records where buttons[i] stood when Start
        // ran.
        objects = new GameObject[buttons.Length];

        for (int i = 0; i < buttons.Length; i++)
        {
            objects[i] = Instantiate(tempObject, buttons[i].transform.position, Quaternion.identity) as GameObject;
            // Markers are named object0, object1 and so on, in the order of buttons.
            objects[i].name = "object" + i;
        }

        GameManager.Instance.MoveToValue(Button_Manue, (gameObject.transform.position.x), 15f, 0, 0, "linear", "none", "not", gameObject);

    }

    public void Buttons_Coming()
    {

        GameManager.Instance.AudioPlay(buttonComingSound);

        for (int i = 0; i < objects.Length; i++)
        {
            // Each button gets i + 1 here, so button 0 gets 1 and button 1 gets 2.
            GameManager.Instance.MoveToObject(buttons[i], objects[i].transform, 3f, i + 1, "easeOutBounce", "none", "AddPlayTween", gameObject);
        }

        // This needs at least two buttons. Each scale target adds 0.1 to the current x and takes
        // 0.2 from the current y.
        GameManager.Instance.ScaleToValue(buttons[0],
          buttons[0].transform.localScale.x + 0.1f, buttons[0].transform.localScale.y - 0.2f, 1, 2f, 0.3f, "linear", "pingPong", "not", gameObject, "not", gameObject);

        GameManager.Instance.ScaleToValue(buttons[1],
          buttons[1].transform.localScale.x + 0.1f, buttons[1].transform.localScale.y - 0.2f, 1, 3f, 0.5f, "linear", "pingPong", "not", gameObject, "not", gameObject);

        Debug.Log("jordan");
    }

    void NextScene()
    {
        ShowAds.Instance.InitializeAdmobInterstitial();

        // Invoke finds the method by its string name, so renaming NextScene1 breaks this call
        // without a compile error.
        Invoke("NextScene1", 3f);
    }

    void NextScene1()
    {
        // From scene index 1 this loads scene 2. Any other scene loads scene 7.
        if (Application.loadedLevel == 1)
        {
            Application.LoadLevel(Application.loadedLevel + 1);
        }
        else
        {
            Application.LoadLevel(7);
        }
    }

    void BackScene()
    {
        ShowAds.Instance.InitializeAdmobInterstitial();

        Invoke("BackScene1", 3f);
    }

    void BackScene1()
    {
        // The scene index is treeNumber minus one.
        Application.LoadLevel(GameManager.Instance.treeNumber - 1);
    }

    void Home()
    {
        ShowAds.Instance.InitializeAdmobInterstitial();

        // Home and Replay load their scene at once, with no Invoke delay.
        Application.LoadLevel(0);
    }

    void Replay()
    {
        ShowAds.Instance.InitializeAdmobInterstitial();

        Application.LoadLevel(1);
    }

}
