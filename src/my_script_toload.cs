using UnityEngine;

public class my_script_toload : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Waits 2 seconds, then loads MainMenu, which must be in the build settings.
        Invoke("Load", 2);
	}

    void Load()
    {
        Application.LoadLevel("MainMenu");
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
