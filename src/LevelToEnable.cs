/*
 * Turns on the start and end markers for MainMenu.Level, using child index Level minus one.
 */
using UnityEngine;

public class LevelToEnable : MonoBehaviour 
{
    public GameObject LevelStart;
    public GameObject LevelEnd;
    void Awake()
    {
        LevelStart.transform.GetChild(MainMenu.Level - 1).gameObject.SetActive(true);
        LevelEnd.transform.GetChild(MainMenu.Level - 1).gameObject.SetActive(true);
    }

}
