/*
 * When the object tagged "Žaidėjas" enters this trigger, it disables the player's Animator,
 * AnimatorControl and JudejimasMobile and destroys KrentantysAkmenys on Vidinis. It then enables
 * the blow animator.
 */
using UnityEngine;

public class UFOlight : MonoBehaviour
{
    public Animator blow;
    private Animator anim;
    private Behaviour animscript;
    private Behaviour movescript;
    private Behaviour ak;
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
            movescript.enabled = false;
            Destroy(ak);
            blow.enabled = true;
        }
    }
}
