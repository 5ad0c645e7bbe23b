/*
 * Moves this Rigidbody along the waypoints array once the static GamePlayGreen.rescued flag is
 * true, playing the run animation and turning on cam. Each frame it steers toward the current
 * waypoint and moves to the next one within 1 unit. After the last waypoint it starts over when
 * doPatrol is true and stops otherwise.
 */
using UnityEngine;

public class WayPointsRunning : MonoBehaviour {

    public Transform[] waypooints;
    public float Speed;
    /// <summary>
    /// The index into waypooints. It goes up by one at each arrival and returns to 0 only when
    /// doPatrol is true.
    /// </summary>
    public int curwayPoint;
    public Vector3 Target;
    public Vector3 MoveDirection;
    public Vector3 Velocity;
    public Animation anim;
    public AnimationClip runAnimation;
    public AnimationClip walkAnimation;
    public bool doPatrol = true;
    WayPointsRunning ways;
    public GameObject cam;
    // Use this for initialization
    void Start ()
    {
        ways = GetComponent<WayPointsRunning>();
        Time.timeScale=1;
        cam.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
       
    {
        if (GamePlayGreen.rescued)
        {
            cam.SetActive(true);
            anim.Play(runAnimation.name);

            // At the arrival frame, Velocity keeps the Rigidbody's current value, so the body
            // keeps drifting for one frame.
            if (curwayPoint < waypooints.Length)
            {
                Target = waypooints[curwayPoint].position;
                MoveDirection = Target - transform.position;
                Velocity = GetComponent<Rigidbody>().velocity;

                if (MoveDirection.magnitude < 1)
                {
                    curwayPoint++;

                }
                else
                {

                    // Example: with Speed 5 and MoveDirection (3,0,4), the normalized direction is
                    // (0.6,0,0.8), giving a velocity of (3,0,4).
                    Velocity = MoveDirection.normalized * Speed;
                }
            }

            else if (doPatrol)
            {
                // In this frame Velocity and Target keep their values from the previous frame.
                curwayPoint = 0;
            }
            else
            {
                Velocity = Vector3.zero;
            }

            GetComponent<Rigidbody>().velocity = Velocity;
            // Target holds the last waypoint aimed at, so after stopping the runner keeps facing
            // it.
            transform.LookAt(Target);
        }
    }
}
