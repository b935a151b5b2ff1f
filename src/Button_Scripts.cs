using UnityEngine;

public class Button_Scripts : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void Next_Scene() 
	{
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	void Back_Scene() 
	{
		Application.LoadLevel(Application.loadedLevel - 1);
	}
}
