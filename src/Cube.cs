using UnityEngine;

/// <summary>
/// Trigger at the end of the hostage's run. GamePlayGreen reads check to finish the stage and
/// clears it again.
/// </summary>
public class Cube : MonoBehaviour {

    public static bool check;

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<WayPointsRunning>() != null)
        {
            check = true;
        }
    }
}
