/*
 * On Start, scales its object to 1.06 over half a second and back, looping endlessly.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {
	// Use this for initialization
	void Start () {

		iTween.ScaleTo(this.gameObject,iTween.Hash("scale",new Vector3(1.06f,1.06f,0f),"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));	

	}
}
