/*
 * Steps the map selection panel one map backward and sets up its starting state. Awake finds the
 * eight map objects by name, then hides every map except Default. This means the panel opens on
 * Default, where DesineButton's forward chain starts. Kaire swaps the active map for the previous
 * one in the same order.
 */
using UnityEngine;

public class KaireButton : MonoBehaviour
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

        // The maps are hidden only after all eight lookups, because Find would not return an
        // object that is already inactive.
        des.SetActive(false);
        space.SetActive(false);
        win.SetActive(false);
        isl.SetActive(false);
        swa.SetActive(false);
        hea.SetActive(false);
        spo.SetActive(false);
    }

    public void Kaire()
    {
        // When Default is active nothing matches, so going back stops at the first map.
        if (des.activeInHierarchy)
        {
            def.SetActive(true);
            des.SetActive(false);
        }
        else if (space.activeInHierarchy)
        {
            space.SetActive(false);
            des.SetActive(true);
        }
        else if (win.activeInHierarchy)
        {
            win.SetActive(false);
            space.SetActive(true);
        }
        else if (isl.activeInHierarchy)
        {
            isl.SetActive(false);
            win.SetActive(true);
        }
        else if (swa.activeInHierarchy)
        {
            swa.SetActive(false);
            isl.SetActive(true);
        }
        else if (hea.activeInHierarchy)
        {
            hea.SetActive(false);
            swa.SetActive(true);
        }
        else if(spo.activeInHierarchy)
        {
            spo.SetActive(false);
            hea.SetActive(true);
        }
    }
}
