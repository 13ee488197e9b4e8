/*
 * Moves the object across a grid in straight legs that alternate between the x and z axes. Each
 * leg lerps from startMarker to endMarker. When the position equals the x target, RandomZ starts a
 * z leg, and reaching the z target starts a new x leg.
 */
using UnityEngine;

public class UFO : MonoBehaviour
{
    public float xRan;
    public float zRan = -2.0f;
    public Vector3 startMarker;
    public Vector3 endMarker;
    public float speed = 1.0F;
    public float xSpeed;
    public float sTime;
    public Animator anim;

    void Start()
    {
        startMarker = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        RandomX();
    }
    void Update()
    {
        // A zero length would divide by zero below, so it is treated as 1.
        if (xSpeed == 0)
        {
            xSpeed = 1f;
        }
        // xSpeed still holds the previous frame's leg length. A leg therefore takes about length ×
        // speed seconds: a 2 unit leg with speed 1 takes roughly 2 seconds.
        sTime += Time.deltaTime / xSpeed / speed;
        xSpeed = Vector3.Distance(startMarker, endMarker);
        transform.position = Vector3.Lerp(startMarker, endMarker, sTime);
        // Exact float comparison. Adding 1 to xRan stops this check from firing again on later
        // frames while the z leg runs.
        if (transform.position.x == xRan)
        {
            xRan += 1;
            RandomZ();
        }
        if (transform.position.z == zRan)
        {
            zRan += 1;
            RandomX();
        }
        // Wraps the fraction back to 0 once it reaches 1.
        if (sTime >= 1)
        {
            sTime = 0;
        }
    }
    void RandomX()
    {
        xRan = Random.Range(-2, 3);
        startMarker = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        endMarker = new Vector3(xRan, transform.position.y, transform.position.z);
    }
    void RandomZ()
    {
        zRan = Random.Range(-2, 3);
        startMarker = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        endMarker = new Vector3(transform.position.x, transform.position.y, zRan);
    }
    /// <summary>
    /// Switches off the assigned animator.
    /// </summary>
    void AnimOff()
    {
        anim.enabled = false;
    }
}
