/*
 * On Awake, activates every object in the first list and then deactivates those in the second, so
 * an object in both lists ends up inactive.
 */
using UnityEngine;

public class StateHandler : MonoBehaviour
{
    [SerializeField]
    private GameObject[] _objectToActivate;
    [SerializeField]
    private GameObject[] _objectToDactivate;



    void OnEnable()
    {

    }

    // Use this for initialization
    void Awake ()
    {

        for (int i = 0; i < _objectToActivate.Length; i++)
        {
            _objectToActivate[i].gameObject.SetActive(true);
        }
        for (int i = 0; i < _objectToDactivate.Length; i++)
        {
            _objectToDactivate[i].gameObject.SetActive(false);
        }
    }



}
