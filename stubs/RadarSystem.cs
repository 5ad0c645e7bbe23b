// Stand-in for the shooter kit's radar: the scripts only switch it on and off.
using UnityEngine;

public class RadarSystem : MonoBehaviour
{
}
