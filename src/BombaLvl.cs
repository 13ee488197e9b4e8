using UnityEngine;

public class BombaLvl : MonoBehaviour
{
    public GameObject bomb;

    /// <summary>
    /// Bombs: the first after 4 s, then one every 6 s.
    /// </summary>
    void Start ()
    {
        InvokeRepeating("SpawnBomb", 4f, 6f);
    }
    void SpawnBomb()
    {
        // A whole-number tile from -2 to 2 on both axes; the height comes from the prefab.
        float randomXPos = Random.Range(-2, 3);
        float randomYPos = Random.Range(-2, 3);
        Instantiate(bomb, new Vector3(randomXPos, bomb.transform.position.y, randomYPos), bomb.transform.rotation);
    }
}
