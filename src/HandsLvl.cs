using UnityEngine;

public class HandsLvl : MonoBehaviour
{
    public GameObject hands;

    /// <summary>
    /// Grabbing hands: the first after 5 s, then one every 8 s.
    /// </summary>
    void Start ()
    {
        InvokeRepeating("SpawnHands", 5f, 8f);
    }
    void SpawnHands()
    {
        // A whole-number tile from -2 to 2 on both axes; the height comes from the prefab.
        float randomXPos = Random.Range(-2, 3);
        float randomYPos = Random.Range(-2, 3);
        Instantiate(hands, new Vector3(randomXPos, hands.transform.position.y, randomYPos), hands.transform.rotation);
    }
}
