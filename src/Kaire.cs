/*
 * Steps the wardrobe one skin backward, mirroring Desine. Start looks up the six display objects
 * and their six button objects by name. Kaires swaps the active display and its button for the
 * previous pair in the order defaults, beachs, astronauts, angels, rockers, spookys.
 */
using UnityEngine;

public class Kaire : MonoBehaviour
{
    private GameObject def;
    private GameObject bea;
    private GameObject ast;
    private GameObject ang;
    private GameObject roc;
    private GameObject spo;
    private GameObject defb;
    private GameObject beab;
    private GameObject astb;
    private GameObject angb;
    private GameObject rocb;
    private GameObject spob;

    void Start()
    {
        // Unlike Desine, this Start hides nothing. Because Find only returns active objects, these
        // lookups rely on running before anything deactivates those objects.
        def = GameObject.Find("defaults");
        bea = GameObject.Find("beachs");
        ast = GameObject.Find("astronauts");
        ang = GameObject.Find("angels");
        roc = GameObject.Find("rockers");
        spo = GameObject.Find("spookys");
        defb = GameObject.Find("DefaultB");
        beab = GameObject.Find("BeachB");
        astb = GameObject.Find("AstronautB");
        angb = GameObject.Find("AngelB");
        rocb = GameObject.Find("RockerB");
        spob = GameObject.Find("SpookyB");
    }

    public void Kaires()
    {
        // Each call moves one step. When defaults is active no branch matches, so going back stops
        // at the first skin.
        if (bea.activeInHierarchy)
        {
            bea.SetActive(false);
            def.SetActive(true);

            beab.SetActive(false);
            defb.SetActive(true);
        }
        else if (ast.activeInHierarchy)
        {
            ast.SetActive(false);
            bea.SetActive(true);

            astb.SetActive(false);
            beab.SetActive(true);
        }
        else if (ang.activeInHierarchy)
        {
            ang.SetActive(false);
            ast.SetActive(true);

            angb.SetActive(false);
            astb.SetActive(true);
        }
        else if (roc.activeInHierarchy)
        {
            roc.SetActive(false);
            ang.SetActive(true);

            rocb.SetActive(false);
            angb.SetActive(true);
        }
        else if (spo.activeInHierarchy)
        {
            spo.SetActive(false);
            roc.SetActive(true);

            spob.SetActive(false);
            rocb.SetActive(true);
        }
    }
}
