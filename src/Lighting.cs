using UnityEngine;

public class Lighting : MonoBehaviour
{
    public GameObject lightning;

    /// <summary>
    /// Lightning strikes: the first after 3 s, then one every 6 s.
    /// </summary>
    void Start ()
    {
        InvokeRepeating("SpawnLightning", 3f, 6f);
    }
    void SpawnLightning()
    {
        // A whole-number tile from -2 to 2 on both axes; the height comes from the prefab.
        float randomXPos = Random.Range(-2, 3);
        float randomYPos = Random.Range(-2, 3);
        Instantiate(lightning, new Vector3(randomXPos, lightning.transform.position.y, randomYPos), lightning.transform.rotation);
    }
}
