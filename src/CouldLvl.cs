using UnityEngine;

public class CouldLvl : MonoBehaviour
{
    public GameObject cloud;

    /// <summary>
    /// Storm clouds: the first after 5 s, then one every 9 s.
    /// </summary>
    void Start ()
    {
        InvokeRepeating("SpawnCloud", 5f, 9f);
    }
    void SpawnCloud()
    {
        // A whole-number tile from -2 to 2 on both axes; the height comes from the prefab.
        float randomXPos = Random.Range(-2, 3);
        float randomYPos = Random.Range(-2, 3);
        Instantiate(cloud, new Vector3(randomXPos, cloud.transform.position.y, randomYPos), cloud.transform.rotation);
    }
}
