/*
 * Leaves the wardrobe screen: ExitSkinsB shows the object named Dead and hides the one named
 * Wardrobe.
 */
using UnityEngine;

public class ExitSkins : MonoBehaviour
{
    private GameObject dead;
    private GameObject ward;

    void Start()
    {
        dead = GameObject.Find("Dead");
        ward = GameObject.Find("Wardrobe");
    }

    public void ExitSkinsB()
    {
        dead.SetActive(true);
        ward.SetActive(false);
    }
}
