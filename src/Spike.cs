/*
 * A hazard. On contact with the object tagged "Žaidėjas", it disables the player's Animator and
 * AnimatorControl and destroys both JudejimasMobile on Player and KrentantysAkmenys on Vidinis.
 * The references are looked up by object name in Start.
 */
using UnityEngine;

public class Spike : MonoBehaviour
{
    private Behaviour animscript;
    private Behaviour movescript;
    private Behaviour ak;
    private Animator anim;
    void Start()
    {
        anim = GameObject.Find("Žaidėjas").GetComponent<Animator>();
        animscript = GameObject.Find("Žaidėjas").GetComponent<AnimatorControl>();
        movescript = GameObject.Find("Player").GetComponent<JudejimasMobile>();
        ak = GameObject.Find("Vidinis").GetComponent<KrentantysAkmenys>();
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Žaidėjas")
        {
            anim.enabled = false;
            animscript.enabled = false;
            Destroy(movescript);
            Destroy(ak);
        }
    }
}
