using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash_Script : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so the banner is hidden again each frame while ads are enabled.
		if (PlayerPrefs.GetInt ("Adds") == 0) {
			
			AdsManager.Instance.hideBanner ();
		}
	}
}
