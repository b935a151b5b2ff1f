using UnityEngine;

/// <summary>
/// Feeds house parts to the player one at a time. Start saves each part's starting position as an
/// instance of tempObject, moves tree_Parts to x -10 and names Part1, which reparents all parts
/// under the object named 9th_Scene and slides the first part to objectComingPosition. Each move
/// names AddDrag with its part as the argument, so that part is shaken, gets a
/// PropertiesAndCoroutine and becomes the component that bg's ClickSetPosition holds. Part2 to
/// Part12 are public and bring in the later parts the same way with a particle burst; Part13 brings
/// in the buttons.
/// </summary>
public class HousePrepartion : MonoBehaviour
{

    public GameObject[] allObjects;
    public GameObject[] Array;
    public GameObject[] arrayPosition;
    public GameObject tempObject;
    public GameObject tree_Parts;
   
    public GameObject objectComingPosition;
    public GameObject bg;
    public GameObject toolComingSound;
    public GameObject toolPickSound1;
    public GameObject toolPickSound2;
    public GameObject actionCompleteSound1;
    public GameObject actionCompleteSound2;
	public GameObject actionCompleteSound3;
    public Button_Script1 buttonScript;
	public GameObject particle1;
	public GameObject partilce2;
    // Use this for initialization
    void Start()
    {
        // Replaces any array set in the Inspector with one marker per entry of Array, named
        // object0, object1 and so on.
        arrayPosition = new GameObject[Array.Length];
		for (int i = 0; i < Array.Length; i++)
		{
			
			arrayPosition[i] = Instantiate(tempObject, Array[i].transform.position, Quaternion.identity) as GameObject;
			arrayPosition[i].name = "object" + i;
			
		}
        GameManager.Instance.MoveToValue(tree_Parts,-10f,0f,0f,0f,"linear","none","Part1",this.gameObject);
        GameManager.Instance.AudioPlay(toolComingSound);

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void AddDrag(GameObject part)
    {
		GameManager.Instance.ParticlesPlay (partilce2);
		GameManager.Instance.ShakeToValueScale(part,0.03f,0.03f,0.01f,3f,0.1f,"linear","PingPong","not",this.gameObject);
        Debug.Log("jordannnnnnnnnnnnnnnnnnn");
        part.AddComponent<PropertiesAndCoroutine>();
        // Each call overwrites the held component, so only the latest part stays linked to bg's
        // ClickSetPosition, while earlier parts keep their own PropertiesAndCoroutine.
        bg.GetComponent<ClickSetPosition>().coroutineScript = part.GetComponent<PropertiesAndCoroutine>();
    }
   void Part1()
    {
		for (int i = 0; i < Array.Length; i++)
		{
			
			// GameObject.Find returns null when no active object has that name, and reading
			// transform then throws; setting parent keeps each part's world position but stops it
			// from following its old parent.
			Array[i].transform.parent = GameObject.Find("9th_Scene").transform;
		}

		// Array needs at least twelve entries, because Part12 reads index 11.
		GameManager.Instance.MoveToObjectParams(Array [0], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag", this.gameObject, Array [0]);
    }
	public void Part2()
	{
		GameManager.Instance.ParticlesPlay (particle1);
		// Each PartN brings Array[N-1], so Part2 moves index 1 and Part12 moves index 11.
		GameManager.Instance.MoveToObjectParams(Array [1], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag",this.gameObject, Array [1]);
	}
	public void Part3()
	{
		GameManager.Instance.ParticlesPlay (particle1);
		GameManager.Instance.MoveToObjectParams(Array [2], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag",this.gameObject, Array [2]);
	}
	public void Part4()
	{
		GameManager.Instance.ParticlesPlay (particle1);
		GameManager.Instance.MoveToObjectParams(Array [3], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag",this.gameObject, Array [3]);
	}
	public void Part5()
	{
		GameManager.Instance.ParticlesPlay (particle1);
		GameManager.Instance.MoveToObjectParams(Array [4], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag",this.gameObject, Array [4]);
	}
	public void Part6()
	{
		GameManager.Instance.ParticlesPlay (particle1);
		GameManager.Instance.MoveToObjectParams(Array [5], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag",this.gameObject, Array [5]);
	}
	public void Part7()
	{
		GameManager.Instance.ParticlesPlay (particle1);
		GameManager.Instance.MoveToObjectParams(Array [6], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag",this.gameObject, Array [6]);
	}
	public void Part8()
	{
		GameManager.Instance.ParticlesPlay (particle1);
		GameManager.Instance.MoveToObjectParams(Array [7], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag",this.gameObject, Array [7]);
	}
	public void Part9()
	{
		GameManager.Instance.ParticlesPlay (particle1);
		GameManager.Instance.MoveToObjectParams(Array [8], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag",this.gameObject, Array [8]);
	}
	public void Part10()
	{
		GameManager.Instance.ParticlesPlay (particle1);
		GameManager.Instance.MoveToObjectParams(Array [9], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag",this.gameObject, Array [9]);
	}
	public void Part11()
	{
		GameManager.Instance.ParticlesPlay (particle1);
		GameManager.Instance.MoveToObjectParams(Array [10], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag",this.gameObject, Array [10]);
	}
	public void Part12()
	{
		GameManager.Instance.ParticlesPlay (particle1);
		GameManager.Instance.MoveToObjectParams(Array [11], objectComingPosition.transform, 3f, 2f, "easeoutback", "none", "AddDrag",this.gameObject, Array [11]);
	}
	public void Part13()
	{
		buttonScript.Buttons_Coming ();
	}
}
