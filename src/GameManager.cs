/*
 * Holds game-wide state and shortcut helpers behind one lazily made instance. The first read of
 * Instance creates it, and every later read returns that same object, so selection indices,
 * progress flags and offsets written in one scene are still there in the next. Most methods pack
 * their arguments into an iTween hash and start a move, rotate, scale or shake tween. When a tween
 * ends, iTween sends a message named functionName to the given target object, which is how scene
 * scripts chain one step to the next. The rest wrap particle, audio, scene-load, cloning and tk2d
 * sprite calls.
 */
using UnityEngine;
public class GameManager{
	
	private static GameManager instance;
	public Vector3 v_LastPosition = Vector3.zero,v_CurrentPosition=Vector3.zero;
	public int i_TruckNo = 1,i_TruckColorNo=3,i_SelectedCar = 1,i_SelectedColor = 1,i_SelectedTyre = 1; // These Are For Choose Car In Scene 3
	public bool b_FirstTimeGame;
	public bool b_IsFirstTime;
	public bool b_ratingDialogShown;
	public bool b_OneDirtDone,b_TwoDirtDone,b_ThreeDirtDone,b_FourDirtDone,b_FiveDirtDone,b_SixDirtDone,b_DirstCompleted,b_SecondTyreDone,b_ThirdTyreDone,b_FirstTyreDone;
	public bool b_AllTyreDone;
	public bool b_SoapFirstPos,b_SoapCompleted,b_SoapUpdateStopper,b_WaterShowerDone,b_WaterShowerFirst,b_WaterCompleted;
	public bool b_TowelDone;
	public bool b_TowelCompleted;
	public bool b_ShinerDone;
	public bool b_ShinerCompleted;
	public bool b_CrackFirstDone,b_CrackSecondDone,b_AllCrackDone;
	public bool b_ExitDialogEnable=false,b_BtnEnabled = false;
	public int i_SelectedSticker=0,i_SelectedAddon=0,i_SelectedLight=0,i_SelectedSmiley=0,i_SelectedBg=0;
	public float f_StickerX=0,f_StickerY=0,f_SmileyX=0,f_SmileyY=0,f_AddonX=0,f_AddonY=0,f_SoapDummyValue,f_ShowerDummyValue;

	public int fruitNumber,fruitNumberMinus = 10,treeNumber = 3,holeNumber;
	public bool isCarrotEnabled;
	public string s_DialogObjectName=string.Empty;
	public GameObject HandObject;

	/// <summary>
	/// Private, so the only way to get an object is through Instance.
	/// </summary>
	private GameManager(){

	}


	public static GameManager Instance{
		get{
			if(instance == null){
				instance = new GameManager();
			}
			return instance;
		}
	}

	//MoveTo
	public void MoveToValue(GameObject moveObject , float xValue ,float yValue , float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject){
		// Only x and y are set, so z keeps its current value. The callback method is found by name
		// on the target through a message, so it can be private, as WoodLayOut's AddDrag and
		// TreeNBroken are.
		iTween.MoveTo (moveObject, iTween.Hash ("x", xValue ,"y",yValue ,"time" , timeValue , "delay" , delayValue , "easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject));
	
	}

	public void MoveToObject(GameObject moveObject, Transform destinationObject , float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject){
		iTween.MoveTo (moveObject, iTween.Hash ("position",destinationObject.position ,"time" , timeValue , "delay" , delayValue  ,"easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject));
	}

	/// <summary>
	/// Same as MoveToValue, except that parameter is handed to the callback as its one argument, so
	/// that callback must take a GameObject.
	/// </summary>
	public void MoveToValueParams(GameObject moveObject , float xValue ,float yValue , float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject , GameObject parameter){
		iTween.MoveTo (moveObject, iTween.Hash ("x", xValue ,"y",yValue ,"time" , timeValue , "delay" , delayValue , "easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject ,"oncompleteparams",parameter));
		
	}
	
	public void MoveToObjectParams(GameObject moveObject, Transform destinationObject , float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject , GameObject parameter){
		// WoodLayOut passes Tool1 both as the object to move and as parameter, so
		// AddDrag(GameObject) receives Tool1 when the move ends.
		iTween.MoveTo(moveObject,iTween.Hash("position",destinationObject.position ,"time" , timeValue , "delay" , delayValue  ,"easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject ,"oncompleteparams",parameter));
	}
	//RotateTo

	public void RotateToValue(GameObject moveObject , float xValue ,float yValue , float zValue, float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject){
		// x, y and z are the end Euler angles in degrees, not an amount to add; RotateToValueBy
		// adds instead.
		iTween.RotateTo (moveObject, iTween.Hash ("x", xValue ,"y",yValue ,"z", zValue, "time" , timeValue , "delay" , delayValue , "easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject));
		
	}
	
	public void RotateToObject(GameObject moveObject, Transform destinationObject , float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject){
		iTween.RotateTo(moveObject,iTween.Hash("Rotation",destinationObject.eulerAngles ,"time" , timeValue , "delay" , delayValue  ,"easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject));
	}

	public void RotateToValueBy(GameObject moveObject , float xValue ,float yValue , float zValue, float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject){
		// RotateBy adds turns to the current rotation, so a z of 0.5 turns the object a further
		// 180 degrees.
		iTween.RotateBy (moveObject, iTween.Hash ("x", xValue ,"y",yValue ,"z", zValue, "time" , timeValue , "delay" , delayValue , "easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject));
		
	}
	
	/// <summary>
	/// Example: a destination at eulerAngles (0, 0, 90) gives amount (0, 0, 0.25), a quarter turn.
	/// eulerAngles reads back in 0 to 360, so a rotation of -90 comes through as 270, which gives
	/// 0.75 of a turn.
	/// </summary>
	public void RotateToObjectBy(GameObject moveObject, Transform destinationObject , float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject){
		// amount is in whole turns, as RotateToValueBy's values are.
		iTween.RotateBy(moveObject,iTween.Hash("amount",destinationObject.eulerAngles / 360f ,"time" , timeValue , "delay" , delayValue  ,"easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject));
	}

	//Scale 
	public void ScaleToValue(GameObject moveObject , float xValue ,float yValue , float zValue, float timeValue , float delayValue , string easeType , string loopType , string StartFunction , GameObject startgameObject,string functionName , GameObject EndinggameObject){
		// Unlike the other wrappers, this one also sets an OnStart callback, sent to
		// startgameObject when the tween begins, apart from the OnComplete one sent to
		// EndinggameObject.
		iTween.ScaleTo (moveObject, iTween.Hash ("x", xValue ,"y",yValue ,"z", zValue, "time" , timeValue , "delay" , delayValue , "easeType" , easeType , "looptype" , loopType ,"OnStart" , StartFunction , "OnStartTarget",startgameObject,"OnComplete" , functionName , "OnCompleteTarget",EndinggameObject));
		
	}
	
	public void ScaleToObject(GameObject moveObject, Transform destinationObject , float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject){
		// localScale is copied into the hash, so the result matches the destination's look only if
		// both objects sit under parents with equal scale.
		iTween.ScaleTo(moveObject,iTween.Hash("scale",destinationObject.localScale ,"time" , timeValue , "delay" , delayValue  ,"easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject));
	}

	// shake
	public void ShakeToValuePosition(GameObject moveObject , float xValue ,float yValue , float zValue, float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject){
		iTween.ShakePosition (moveObject, iTween.Hash ("x", xValue ,"y",yValue ,"z", zValue, "time" , timeValue , "delay" , delayValue , "easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject));
		
	}

	public void ShakeToValueRotation(GameObject moveObject , float xValue ,float yValue , float zValue, float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject){
		iTween.ShakeRotation (moveObject, iTween.Hash ("x", xValue ,"y",yValue ,"z", zValue, "time" , timeValue , "delay" , delayValue , "easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject));
		
	}

	public void ShakeToValueScale(GameObject moveObject , float xValue ,float yValue , float zValue, float timeValue , float delayValue , string easeType , string loopType , string functionName , GameObject gameObject){
		iTween.ShakeScale (moveObject, iTween.Hash ("x", xValue ,"y",yValue ,"z", zValue, "time" , timeValue , "delay" , delayValue , "easeType" , easeType , "looptype" , loopType ,"OnComplete" , functionName , "OnCompleteTarget",gameObject));
		
	}

	public void ParticlesPlay(GameObject playParticles){
		// Order 500 draws the particles above renderers with a lower order in the same sorting
		// layer. It is set before Play, so the first frame already uses it.
		playParticles.particleSystem.renderer.sortingOrder = 500;
		playParticles.particleSystem.Play ();
	}

	public void PartilcesStop(GameObject playParticles){
		playParticles.particleSystem.renderer.sortingOrder = 500;
		playParticles.particleSystem.Stop ();
	}

	public void AudioPlay(GameObject soundPlay){
		soundPlay.audio.Play ();
	}

	public void AudioStop(GameObject soundPlay){
		soundPlay.audio.Stop ();
	}

	public void ItweenStop(GameObject objectTweenStop){
		// Stops every iTween on the object, not just one. WoodLayOut uses it to halt Tool1 before
		// sending it off screen.
		iTween.Stop(objectTweenStop);
	}

	public void ItweenResume(GameObject objectTweenStop){
		iTween.Resume(objectTweenStop);

	}

	public void CreateObject(GameObject[] array , ref GameObject[] positionStore , GameObject tempObject){
		// positionStore is passed by ref, so the caller's variable is pointed at this new array.
		// Objects it held before are not destroyed here.
		positionStore = new GameObject[array.Length];
		Debug.Log (positionStore.Length);
		// One clone per marker. With three markers, clones named object0, object1 and object2 land
		// on those markers' positions, unrotated. An empty array gives an empty store and no
		// clones.
		for(int i = 0; i<array.Length;i++){
			positionStore[i] = GameObject.Instantiate(tempObject,array[i].transform.position,Quaternion.identity) as GameObject;
			positionStore[i].name = "object" + i;
		}

	}

	public void NewScene(int index){
		// Replaces the current scene with the one at this build index. The singleton's fields
		// carry over because they belong to no scene object.
		Application.LoadLevel (index);
	}

	private void Buttons_Coming(){
		Debug.Log ("robin");
	}

	public void AddPlayButtonScript(GameObject gameObject ){
		// PlayButtonTween starts its pulse in Start, so the effect begins once Unity runs that
		// Start.
		gameObject.AddComponent<PlayButtonTween>();
	}


	public void SpriteChange(GameObject gameObject , string spriteName){
		// The name is looked up in the sprite's current collection, so it must belong to that
		// collection. WoodLayOut uses this to turn each tree into "wood1".
		gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName(spriteName));
	}
}
