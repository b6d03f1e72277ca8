using UnityEngine;

/// <summary>
/// Empty behaviour; neither Unity callback does anything.
/// </summary>
public class my_2nd_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
