/*
 * Selects skin 1 by writing SkinPasirinkimas.skin, then activates the object named ResetI.
 */
using UnityEngine;

public class Defaultskin : MonoBehaviour
{
    private GameObject resetI;

    void Start()
    {
        resetI = GameObject.Find("ResetI");
    }

    public void defaultB()
    {
        SkinPasirinkimas.skin = 1;
        resetI.SetActive(true);
    }
}
