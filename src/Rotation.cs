using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		this.gameObject.transform.Rotate(new Vector3(0,0,5));

		// Linear and driven by speed instead of time, so the duration follows from the angle to
		// cover.
		iTween.RotateTo(this.gameObject,iTween.Hash("z",-15000f,"speed",20f,"easeType",iTween.EaseType.linear));


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
