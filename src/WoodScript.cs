/*
 * Reacts to this piece's 2D trigger hits. Touching questionMark makes it that object's child.
 * Touching wall1 adds one to the crane script's holeNumber, puts the piece under Caran, drops its
 * CircleCollider2D and tweens it to the hole for that count. The first two hits also advance the
 * crane script, and a third or any other count shows the buttons.
 */
using UnityEngine;

public class WoodScript : MonoBehaviour {
	public Button_Script1 button_Script;
	public CranScript cranScript;

	public GameObject hole00Position,hole11Position,hole22Position;
	public GameObject actionCompleteSound,veryNiceSound;

	int i=0;

	void Start () {
		i=0;
	}

	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.name == "questionMark") {
			this.gameObject.transform.parent=other.gameObject.transform;
		}
		if(other.gameObject.name == "wall1") {
			cranScript.holeNumber ++;
			this.gameObject.transform.parent=GameObject.Find("Caran").transform;
			Destroy(this.gameObject.GetComponent<CircleCollider2D>());
			// holeNumber was raised just above, so the first wall1 hit lands here with a count of
			// 1.
			if(cranScript.holeNumber ==1){
				GameManager.Instance.AudioPlay(veryNiceSound);
				GameManager.Instance.AudioPlay(actionCompleteSound);

				iTween.MoveTo(this.gameObject,iTween.Hash("position",hole00Position.transform.position,"time",2f,"delay",0f));
				cranScript.Hole1();
			}else if(cranScript.holeNumber ==2){
				GameManager.Instance.AudioPlay(actionCompleteSound);

				iTween.MoveTo(this.gameObject,iTween.Hash("position",hole11Position.transform.position,"time",2f,"delay",0f));
				cranScript.Hole2();
			}else if(cranScript.holeNumber ==3)
			{
				GameManager.Instance.AudioPlay(actionCompleteSound);
				GameManager.Instance.AudioPlay(veryNiceSound);

				iTween.MoveTo(this.gameObject,iTween.Hash("position",hole22Position.transform.position,"time",2f,"delay",0f));
				button_Script.Buttons_Coming();
			}
			else{
				button_Script.Buttons_Coming();
			}
		}
	}
}
