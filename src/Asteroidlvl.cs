using UnityEngine;

public class Asteroidlvl : MonoBehaviour
{
    public GameObject asteroid;

    /// <summary>
    /// Asteroids: the first after 3 s, then one every 7 s.
    /// </summary>
    void Start ()
    {
        InvokeRepeating("SpawnAsteroid", 3f, 7f);
    }
    void SpawnAsteroid()
    {
        // A whole-number tile from -2 to 2 on both axes; the height comes from the prefab.
        float randomXPos = Random.Range(-2, 3);
        float randomYPos = Random.Range(-2, 3);
        Instantiate(asteroid, new Vector3(randomXPos, asteroid.transform.position.y, randomYPos), asteroid.transform.rotation);
    }
}
