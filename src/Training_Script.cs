using UnityEngine;

public class Training_Script : MonoBehaviour {
	// The loose pieces that the crane holds still while it moves.
	public GameObject[] things;
}
