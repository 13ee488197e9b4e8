/*
 * Spawns copies of the trap prefab from six repeating timers, each with a 15 second period, first
 * firing at 2, 6, 10, 14, 18 and 22 seconds. From the second cycle on, the timers interleave, so
 * gaps are no longer a steady 4 seconds. Each timer has its own spawn method with its own region
 * of the integer x/z grid from -2 to 2. Together the six regions cover all 25 cells with no
 * overlap, and the prefab's height and rotation are kept.
 */
using UnityEngine;

public class Trap : MonoBehaviour
{
    public GameObject trap;

    void Start ()
    {
        InvokeRepeating("SpawnTrap1", 2f, 15f);
        InvokeRepeating("SpawnTrap2", 6f, 15f);
        InvokeRepeating("SpawnTrap3", 10f, 15f);
        InvokeRepeating("SpawnTrap4", 14f, 15f);
        InvokeRepeating("SpawnTrap5", 18f, 15f);
        InvokeRepeating("SpawnTrap6", 22f, 15f);
    }
    /// <summary>
    /// Traps 1 to 4 each cover one quadrant of the integer grid from -2 to 2 (upper bounds
    /// excluded), for example x in {-2,-1} and z in {-2,-1}; trap 3 also takes x = 0, the part of
    /// column 0 that traps 5 and 6 leave.
    /// </summary>
    void SpawnTrap1()
    {
        float randomXPos = Random.Range(-2, 0);
        float randomYPos = Random.Range(-2, 0);
        Instantiate(trap, new Vector3(randomXPos, trap.transform.position.y, randomYPos), trap.transform.rotation);
    }
    void SpawnTrap2()
    {
        float randomXPos2 = Random.Range(1, 3);
        float randomYPos2 = Random.Range(-2, 0);
        Instantiate(trap, new Vector3(randomXPos2, trap.transform.position.y, randomYPos2), trap.transform.rotation);
    }
    void SpawnTrap3()
    {
        float randomXPos3 = Random.Range(-2, 1);
        float randomYPos3 = Random.Range(1, 3);
        Instantiate(trap, new Vector3(randomXPos3, trap.transform.position.y, randomYPos3), trap.transform.rotation);
    }
    void SpawnTrap4()
    {
        float randomXPos4 = Random.Range(1, 3);
        float randomYPos4 = Random.Range(1, 3);
        Instantiate(trap, new Vector3(randomXPos4, trap.transform.position.y, randomYPos4), trap.transform.rotation);
    }
    /// <summary>
    /// Trap 5 fills row z = 0 across all five columns, x from -2 to 2.
    /// </summary>
    void SpawnTrap5()
    {
        float randomXPos5 = Random.Range(-2, 3);
        float randomYPos5 = Random.Range(0, 1);
        Instantiate(trap, new Vector3(randomXPos5, trap.transform.position.y, randomYPos5), trap.transform.rotation);
    }
    void SpawnTrap6()
    {
        // Trap 6 takes column x = 0 for z -2 and -1. With trap 5's z = 0 and trap 3's z 1 and 2,
        // the whole column is covered.
        float randomXPos6 = Random.Range(0, 1);
        float randomYPos6 = Random.Range(-2, 0);
        Instantiate(trap, new Vector3(randomXPos6, trap.transform.position.y, randomYPos6), trap.transform.rotation);
    }
}
