using UnityEngine;

/// <summary>
/// Switches every spriteChange-tagged tk2dSprite to img plus treeNumber and shows an interstitial;
/// NextScene and BackScene prepare the next interstitial and load the adjacent scene index.
/// </summary>
public class TrailiScene : MonoBehaviour
{

    public GameObject[] fruitArray;



    // Use this for initialization
    void Start()
    {
        fruitArray = GameObject.FindGameObjectsWithTag("spriteChange");
		for (int i = 0; i < fruitArray.Length; i++) 
		{
				

			
			fruitArray [i].GetComponent<tk2dSprite> ().SetSprite (fruitArray [i].GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("img" + GameManager.Instance.treeNumber));
		}
        ShowAds.Instance.ShowAdmobInterstitial();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void NextScene()
    {
        ShowAds.Instance.InitializeAdmobInterstitial();
        // With scene 3 loaded, this goes to 4, and BackScene goes to 2.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    void BackScene()
    {
        ShowAds.Instance.InitializeAdmobInterstitial();
        Application.LoadLevel(Application.loadedLevel - 1);
    }
}
