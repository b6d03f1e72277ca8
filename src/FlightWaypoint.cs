using UnityEngine;

/// <summary>
/// A spinning waypoint that turns yellow when the plane flies through it.
/// </summary>
public class FlightWaypoint : MonoBehaviour
{

    [SerializeField]
    private SpriteRenderer _localSpriteRenderer;

    private bool _status;



    // Use this for initialization
    void Start () {

        // Replaces the serialized renderer with the one on this object.
        _localSpriteRenderer = GetComponent<SpriteRenderer>();

    }




    // Update is called once per frame
    void Update ()
    {

        // Turns 30 degrees per second about local Z, whatever the frame rate.
        transform.Rotate(0, 0, 30 * Time.deltaTime);
    }




    // On Trigger enter 
    void OnTriggerEnter(Collider _other) {
        if (!_status)
        {
            // Checks the parent's tag, so the plane's collider must sit on a child of the object
            // tagged "Focker".
            if (_other.gameObject.transform.parent.tag == "Focker")
            {
                // change color of sprite 
                _localSpriteRenderer.color = Color.yellow;
            }
        }
    }
}
