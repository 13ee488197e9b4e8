/*
 * Deactivates the assigned object every frame, so it can never stay active for more than one
 * frame.
 */
using UnityEngine;

public class UpwaterLvl : MonoBehaviour
{
    public GameObject off;
    void Update()
    {
        off.SetActive(false);
    }
}
