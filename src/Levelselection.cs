/*
 * Enables level-select buttons, the children of levelsObject, up to the saved levelsp index.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levelselection : MonoBehaviour {

	int unlockedLevels;
	public static Levelselection instance;
	public GameObject levelsObject;

	// Use this for initialization
	void Start () 
	{
		instance = this;

		// Indices run 0 through levelsp inclusive: levelsp 3 enables four buttons.
		for(int i = 0; i <= PlayerPrefs.GetInt ("levelsp");i++)
		{
			levelsObject.transform.GetChild(i).GetComponent<Button>().interactable = true;
		}
	}
	

    public void unlocknextlevel()
    {
		for (int i = 0; i <= PlayerPrefs.GetInt ("levelsp"); i++) {
			levelsObject.transform.GetChild (i).GetComponent<Button> ().interactable = true;
		}
    }
}
