/*
 * Advances the map selection panel by one map. Awake looks up the eight map objects by name.
 * Desine finds the active one and swaps it for the next in the order Default, Desert, Space,
 * Winter, Island, Swamp, Heaven, Spooky. KaireButton hides the other maps on startup and steps
 * backward through the same order.
 */
using UnityEngine;

public class DesineButton : MonoBehaviour
{
    private GameObject swa;
    private GameObject isl;
    private GameObject hea;
    private GameObject win;
    private GameObject def;
    private GameObject des;
    private GameObject space;
    private GameObject spo;

    void Awake()
    {
        swa = GameObject.Find("Swamp");
        isl = GameObject.Find("Island");
        hea = GameObject.Find("Heaven");
        win = GameObject.Find("Winter");
        def = GameObject.Find("Default");
        des = GameObject.Find("Desert");
        space = GameObject.Find("Space");
        spo = GameObject.Find("Spooky");
    }

    public void Desine()
    {
        // Each call moves one step. When Spooky is active nothing matches, so the list stops at
        // its end rather than wrapping around.
        if(def.activeInHierarchy)
        {
            des.SetActive(true);
            def.SetActive(false);
        }
        else if(des.activeInHierarchy)
        {
            des.SetActive(false);
            space.SetActive(true);
        }
        else if (space.activeInHierarchy)
        {
            space.SetActive(false);
            win.SetActive(true);
        }
        else if (win.activeInHierarchy)
        {
            win.SetActive(false);
            isl.SetActive(true);
        }
        else if (isl.activeInHierarchy)
        {
            isl.SetActive(false);
            swa.SetActive(true);
        }
        else if (swa.activeInHierarchy)
        {
            swa.SetActive(false);
            hea.SetActive(true);
        }
        else if (hea.activeInHierarchy)
        {
            hea.SetActive(false);
            spo.SetActive(true);
        }
    }
}
