/*
 * Spawns spiders from two repeating timers, each with a 17 second period, first firing at 5 and 11
 * seconds. Spawns therefore alternate with gaps of 6 and 11 seconds.
 */
using UnityEngine;

public class SpiderLvl : MonoBehaviour
{
    public GameObject spider;

    void Start ()
    {
        InvokeRepeating("SpawnSpider1", 5f, 17f);
        InvokeRepeating("SpawnSpider2", 11f, 17f);
    }
    void SpawnSpider1()
    {
        float randomXPos = Random.Range(-2, 3);
        // Range excludes the upper bound, so this spider gets z -2 or -1 and the other gets z 1 or
        // 2. Neither ever uses z = 0, and x runs from -2 to 2.
        float randomYPos = Random.Range(-2, 0);
        Instantiate(spider, new Vector3(randomXPos, spider.transform.position.y, randomYPos), spider.transform.rotation);
    }
    void SpawnSpider2()
    {
        float randomXPos = Random.Range(-2, 3);
        float randomYPos = Random.Range(1, 3);
        Instantiate(spider, new Vector3(randomXPos, spider.transform.position.y, randomYPos), spider.transform.rotation);
    }
}
