/*
 * Runs a three-tree cutting scene. Tool1 first slides to its marker, and then it gets a drag
 * component wired to the background's click handler. Each ToolN call grows a cut line. When that
 * line's tween ends, the matching TreeNBroken plays sounds, swaps the tree's sprite to wood and
 * slides the tree off screen, after which the next tree slides in. After the third tree, the
 * tool's drag is removed, its tweens and the machine sound stop, it leaves, and the scene's
 * buttons are shown.
 */
using UnityEngine;

public class WoodLayOut : MonoBehaviour {

	public GameObject Tool1;
	public Transform tool1Position;
	int dragCounnter;

	public GameObject bg,line1,line2,line3,tree1,tree2,tree3;

	public Button_Script1 button_Script;
	public GameObject machineSound,toolCatchSound,veryNiceSound,woodRationSound,actionCompleteSound;

	// Use this for initialization
	void Start () {

		// AddDrag runs when this move ends and gets Tool1 back as its argument through the params
		// variant.
		GameManager.Instance.MoveToObjectParams(Tool1,tool1Position,2,1,"easeoutback","none","AddDrag",this.gameObject,Tool1);	

	}

	void Update () {
	
	}

	void AddDrag(GameObject tool1)
	{
		Debug.Log("robinnnnnnnnnnnnnnnnnnnnn");
		tool1.AddComponent<PropertiesAndCoroutine>();
		// The background's handler is given the component that was just added, so the add must
		// come first.
		bg.GetComponent<ClickSetPosition>().coroutineScript = tool1.GetComponent<PropertiesAndCoroutine>();

	}

	public void Tool1Fucntion(){

		// A finished line has x at -13.51394, below -13.51, so later calls start no second cut.
		if(line1.transform.localScale.x>-13.51){
			GameManager.Instance.ScaleToValue(line1,-13.51394f,1f,1f,10f,0.5f,"linear","none","not", this.gameObject,"Tree1Broken",this.gameObject);
		}
	}

	void Tree1Broken(){
		GameManager.Instance.AudioPlay(veryNiceSound);
		GameManager.Instance.AudioPlay(woodRationSound);
		GameManager.Instance.AudioPlay(actionCompleteSound);

		GameManager.Instance.RotateToValue(tree1,0f,0f,00f,2f,1f,"linear","none","not",this.gameObject);
		GameManager.Instance.SpriteChange(tree1,"wood1");
		GameManager.Instance.MoveToValue(tree1,10f,tree1.transform.position.y,3f,3f,"easeinoutback","none","NextTree1",this.gameObject);

	
	}

	void NextTree1(){
		GameManager.Instance.MoveToValue(tree2,-2.05f,tree1.transform.position.y,3f,1f,"easeoutbounce","none","not",this.gameObject);

	}

	public void Tool2Fucntion(){
		
		if(line2.transform.localScale.x>-13.51){
			GameManager.Instance.ScaleToValue(line2,-13.51394f,1f,1f,5f,0.5f,"linear","none","not", this.gameObject,"Tree2Broken",this.gameObject);
		}
	}

	void Tree2Broken(){
		GameManager.Instance.AudioPlay(veryNiceSound);
		GameManager.Instance.AudioPlay(woodRationSound);
		GameManager.Instance.AudioPlay(actionCompleteSound);

		GameManager.Instance.RotateToValue(tree2,0f,0f,00f,2f,1f,"linear","none","not",this.gameObject);
		line2.transform.localScale = Vector3.zero;
		GameManager.Instance.SpriteChange(tree2,"wood1");
		GameManager.Instance.MoveToValue(tree2,10f,tree2.transform.position.y,3f,3f,"easeinoutback","none","NextTree2",this.gameObject);
		
	}
	
	void NextTree2(){
		GameManager.Instance.MoveToValue(tree3,-2.05f,tree1.transform.position.y,3f,1f,"easeoutbounce","none","not",this.gameObject);
		
	}

	public void Tool3Fucntion(){
		
		if(line3.transform.localScale.x>-13.51){
			GameManager.Instance.ScaleToValue(line3,-13.51394f,1f,1f,5f,0.5f,"linear","none","not", this.gameObject,"Tree3Broken",this.gameObject);
		}
	}

	void Tree3Broken(){
		GameManager.Instance.AudioPlay(veryNiceSound);
		GameManager.Instance.AudioPlay(woodRationSound);
		GameManager.Instance.AudioPlay(actionCompleteSound);


		GameManager.Instance.RotateToValue(tree3,0f,0f,00f,2f,1f,"linear","none","not",this.gameObject);
		line3.transform.localScale = Vector3.zero;
		GameManager.Instance.SpriteChange(tree3,"wood1");
		// The drag is removed before Tool1 is sent off screen, so it can't be moved while leaving.
		Destroy(Tool1.GetComponent<PropertiesAndCoroutine>());
		GameManager.Instance.ItweenStop(Tool1);
		GameManager.Instance.AudioStop(machineSound);
		GameManager.Instance.MoveToValue(tree3,10f,tree3.transform.position.y,3f,3f,"easeinoutback","none","not",this.gameObject);
		// SceneComplete runs only when Tool1's exit move finishes.
		GameManager.Instance.MoveToValue(Tool1,-10f,Tool1.transform.position.y,2f,1f,"easeinoutback","none","SceneComplete",this.gameObject);
		
	}

	void SceneComplete()
	{
		button_Script.Buttons_Coming();
	}

}
