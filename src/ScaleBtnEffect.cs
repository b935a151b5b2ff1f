/*
 * Grows its object to 1.1 in x and y with an elastic ease, then back, repeating forever.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		iTween.ScaleTo(this.gameObject,iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
}
