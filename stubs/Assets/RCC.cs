// Stand-in for the car-controller package (not the package): the car's three flags as plain fields,
// its engine switch, and the camera's followed car.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool canControl;
    public bool runEngineAtAwake;
    public bool engineRunning;

    // Starts a stopped engine and stops a running one.
    public void KillOrStartEngine()
    {
        engineRunning = !engineRunning;
    }
}

public class RCCCarCamera : MonoBehaviour
{
    public Transform playerCar;
}
