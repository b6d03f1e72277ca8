// Stand-in for Unity's standard aeroplane assets (not the assets): behaviours with nothing of their own.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Aeroplane
{
    public class AeroplaneController : MonoBehaviour
    {
    }

    public class AeroplanePropellerAnimator : MonoBehaviour
    {
    }
}
