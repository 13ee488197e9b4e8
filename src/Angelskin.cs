/*
 * Selects skin 4 by writing SkinPasirinkimas.skin, then activates the object named ResetI.
 */
using UnityEngine;

public class Angelskin : MonoBehaviour
{
    private GameObject resetI;

    void Start()
    {
        resetI = GameObject.Find("ResetI");
    }

    public void angelB()
    {
        SkinPasirinkimas.skin = 4;
        resetI.SetActive(true);
    }
}
