using UnityEngine;

public class Ball : MonoBehaviour
{
    public GameObject ball;

    /// <summary>
    /// Rolling balls: the first after 4 s, then one every 8 s.
    /// </summary>
    void Start ()
    {
        InvokeRepeating("SpawnBall", 4f, 8f);
    }
    void SpawnBall()
    {
        // A whole-number tile from -2 to 2 on both axes; the height comes from the prefab.
        float randomXPos = Random.Range(-2, 3);
        float randomYPos = Random.Range(-2, 3);
        Instantiate(ball, new Vector3(randomXPos, ball.transform.position.y, randomYPos), ball.transform.rotation);
    }
}
