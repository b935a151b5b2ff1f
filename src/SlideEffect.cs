using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {

	/// <summary>
	/// Shared by every SlideEffect and kept across scenes: false from the start of any slide until
	/// rotateDone runs.
	/// </summary>
	public static bool isSlideEffectDone = true;

	float angle,time,speed;
	string axis;

	public SlideEffect(float angle , float time , float speed , string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;

	}

	void Start () {

	}
	
	/// <summary>
	/// axis is used as the tween key, so it must be x, y or z. The component removes itself once
	/// the rotation is done, as a speed may make it take longer than time.
	/// </summary>
	IEnumerator slideEffect(float angle , float time , float speed , string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(this.gameObject,iTween.Hash(axis,angle,"time",time,"speed",speed,"onComplete","rotateDone","onCompleteTarget",this.gameObject)); 
		while (!isSlideEffectDone) yield return null;
		Destroy(this.gameObject.GetComponent<SlideEffect>());
	}

	public static void rotateDone(){

		isSlideEffectDone = true;
	}

	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
