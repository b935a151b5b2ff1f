using UnityEngine;

/// <summary>
/// Starts the ending scene's buttons, scale shakes on the house and tree, and a particle effect,
/// then repeats a tree shake with a sound every 6 s after a 1 s wait.
/// </summary>
public class FinalScript : MonoBehaviour {
    public GameObject[] sounds;
	public Button_Script1 button_Script;
	public GameObject redHouse;
	public GameObject tree;
	public GameObject particles1;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("ShakeTreeAndPlaySound", 1, 6);
		button_Script.Buttons_Coming ();
		GameManager.Instance.ShakeToValueScale(redHouse,0.02f,0.02f,0.01f,3f,0.7f,"linear","PingPong","not",this.gameObject);
		GameManager.Instance.ShakeToValueScale(tree,0.02f,0.02f,0.01f,6f,0.7f,"linear","none","not",this.gameObject);
		GameManager.Instance.ParticlesPlay (particles1);
	}
	
	// Update is called once per frame
	void Update () {
	

	}
	void ShakeTreeAndPlaySound()
	{
		GameManager.Instance.ShakeToValueScale(tree,0.01f,0.01f,0.01f,2f,0f,"linear","none","not",this.gameObject);
		// sounds needs at least six entries for index 5.
		GameManager.Instance.AudioPlay (sounds [5]);
	}
}
