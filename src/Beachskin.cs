/*
 * Selects skin 2 by writing SkinPasirinkimas.skin, then activates the object named ResetI.
 */
using UnityEngine;

public class Beachskin : MonoBehaviour
{
    private GameObject resetI;

    void Start()
    {
        resetI = GameObject.Find("ResetI");
    }

    public void beachB()
    {
        SkinPasirinkimas.skin = 2;
        resetI.SetActive(true);
    }
}
