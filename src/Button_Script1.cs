/*
 * On Start, spawns one copy of tempObject at each button's position, named object0, object1 and so
 * on, and has GameManager move Button_Manue using this object's x position. Buttons_Coming then
 * plays the arrival sound, sends each button to its matching copy with i + 1 as one argument
 * (button 0 gets 1, button 1 gets 2), and ping-pong scales the first two buttons. NextScene and
 * BackScene load the next or previous build index three seconds later through Invoke.
 */
using UnityEngine;

public class Button_Script1 : MonoBehaviour
{

    public GameObject[] buttons;
    public GameObject[] objects;
    public GameObject tempObject,Button_Manue,buttonComingSound;
    Vector2 pos;
    void Start()
    {
        objects = new GameObject[buttons.Length];
        for (int i = 0; i < buttons.Length; i++)
        {
            objects[i] = Instantiate(tempObject, buttons[i].transform.position, Quaternion.identity) as GameObject;
            objects[i].name = "object" + i;
        }


        GameManager.Instance.MoveToValue(Button_Manue, gameObject.transform.position.x, 15, 0, 0, "linear", "none", "not", gameObject);


    }


    public void Buttons_Coming()
    {
        Debug.Log("devuser");
        GameManager.Instance.AudioPlay(buttonComingSound);
        // objects is sized in Start, so this relies on Start having run first.
        for (int i = 0; i < objects.Length; i++)
        {
            GameManager.Instance.MoveToObject(buttons[i], objects[i].transform, 3, (i + 1), "easeOutBounce", "none", "AddPlayTween", gameObject);
        }
        // buttons[0] and buttons[1] are indexed directly, so at least two buttons are needed.
        GameManager.Instance.ScaleToValue(buttons[0], buttons[0].transform.localScale.x + .1f, buttons[0].transform.localScale.y - .2f, 1, 2, 0.3f, "linear", "pingPong", "not", gameObject, "not", gameObject);
        GameManager.Instance.ScaleToValue(buttons[1], buttons[1].transform.localScale.x + .1f, buttons[1].transform.localScale.y - .2f, 1, 3, 0.5f, "linear", "pingPong", "not", gameObject, "not", gameObject);
    }

    void NextScene()
    {
        Invoke("NextScene1", 3);
    }
    void NextScene1()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    void BackScene()
    {
        Invoke("BackScene1", 3);
    }
    void BackScene1()
    {
        Application.LoadLevel(Application.loadedLevel - 1);
    }
}
