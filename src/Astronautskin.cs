/*
 * Selects skin 3 by writing SkinPasirinkimas.skin, then activates the object named ResetI.
 */
using UnityEngine;

public class Astronautskin : MonoBehaviour
{
    private GameObject resetI;

    void Start()
    {
        resetI = GameObject.Find("ResetI");
    }

    public void astronautB()
    {
        SkinPasirinkimas.skin = 3;
        resetI.SetActive(true);
    }
}
