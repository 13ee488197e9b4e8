/*
 * Steps the wardrobe one skin forward, showing a display object and a matching button object for
 * each skin. Start hides every pair except defaults and DefaultB. Desines then checks which
 * display is active and swaps that pair for the next one, in the order defaults, beachs,
 * astronauts, angels, rockers, spookys. Kaire walks the same objects backward.
 */
using UnityEngine;

public class Desine : MonoBehaviour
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
        // GameObject.Find only returns active objects, so these lookups rely on all twelve objects
        // being active when Start runs.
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

        bea.SetActive(false);
        ast.SetActive(false);
        ang.SetActive(false);
        roc.SetActive(false);
        spo.SetActive(false);

        beab.SetActive(false);
        astb.SetActive(false);
        angb.SetActive(false);
        rocb.SetActive(false);
        spob.SetActive(false);
    }

    public void Desines()
    {
        // Because this is an else-if chain, each call moves exactly one step. When spookys is
        // active, no branch matches and the call does nothing.
        if (def.activeInHierarchy)
        {
            def.SetActive(false);
            bea.SetActive(true);

            defb.SetActive(false);
            beab.SetActive(true);
        }
        else if (bea.activeInHierarchy)
        {
            bea.SetActive(false);
            ast.SetActive(true);

            beab.SetActive(false);
            astb.SetActive(true);
        }
        else if (ast.activeInHierarchy)
        {
            ast.SetActive(false);
            ang.SetActive(true);

            astb.SetActive(false);
            angb.SetActive(true);
        }
        else if (ang.activeInHierarchy)
        {
            ang.SetActive(false);
            roc.SetActive(true);

            angb.SetActive(false);
            rocb.SetActive(true);
        }
        else if (roc.activeInHierarchy)
        {
            spo.SetActive(true);
            roc.SetActive(false);

            spob.SetActive(true);
            rocb.SetActive(false);
        }
    }
}
