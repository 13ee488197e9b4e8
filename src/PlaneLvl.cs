/*
 * Spawns a copy of the plane prefab first after 4 seconds and then every 10 seconds.
 */
using UnityEngine;

public class PlaneLvl : MonoBehaviour
{
    public GameObject plane;

    void Start ()
    {
        InvokeRepeating("SpawnPlane", 4f, 10f);
    }
    void SpawnPlane()
    {
        // Integer Range excludes its upper bound, so x and z are each -1, 0 or 1. Height and
        // rotation come from the prefab.
        float randomXPos = Random.Range(-1, 2);
        float randomYPos = Random.Range(-1, 2);
        Instantiate(plane, new Vector3(randomXPos, plane.transform.position.y, randomYPos), plane.transform.rotation);
    }
}
