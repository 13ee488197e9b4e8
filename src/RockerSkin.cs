/*
 * Selects skin 5 by writing SkinPasirinkimas.skin, then activates the object named ResetI.
 */
using UnityEngine;

public class RockerSkin : MonoBehaviour
{
    private GameObject resetI;
    void Start()
    {
        resetI = GameObject.Find("ResetI");
    }

    public void rockerB()
    {
        SkinPasirinkimas.skin = 5;
        resetI.SetActive(true);
    }
}
