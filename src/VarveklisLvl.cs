/*
 * Spawns a copy of the varveklis prefab after 2 seconds and then every 10 seconds. Its x is a
 * random integer from -2 to 2, and the prefab's height, z and rotation are kept.
 */
using UnityEngine;

public class VarveklisLvl : MonoBehaviour
{
    public GameObject varveklis;

    void Start ()
    {
        InvokeRepeating("SpawnVarveklis", 2f, 10f);
    }
    void SpawnVarveklis()
    {
        float randomXPos = Random.Range(-2, 3);
        Instantiate(varveklis, new Vector3(randomXPos, varveklis.transform.position.y, varveklis.transform.position.z), varveklis.transform.rotation);
    }
}
