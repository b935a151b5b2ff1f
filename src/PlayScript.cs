/*
 * Reloads the level that is loaded now when Reset is called.
 */
using UnityEngine;

public class PlayScript : MonoBehaviour {

	public void Reset () {
		Application.LoadLevel (Application.loadedLevel);
	}
}
