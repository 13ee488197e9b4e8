/*
 * A falling object with two trigger cases. Hitting an object tagged "Grindys" starts its own
 * animator and makes the rigidbody kinematic so physics stops moving it. It also hides plane,
 * shows particles, sets PerlinShake.shakeDuration to 0.2, disables coll, plays its audio and
 * destroys varv after 7 seconds. Touching the object tagged "Žaidėjas" disables the player's
 * animation, destroys JudejimasMobile and KrentantysAkmenys, and hides plane.
 */
using UnityEngine;

public class Varveklis : MonoBehaviour
{
    private AudioSource mus;
    public Collider coll;
    public Rigidbody rigb;
    public GameObject varv;
    private Animator anim;
    private Animator down;
    private Behaviour animscript;
    private Behaviour movescript;
    private Behaviour ak;
    public GameObject plane;
    public GameObject particles;

    void Start()
    {
        down = gameObject.GetComponent<Animator>();
        anim = GameObject.Find("Žaidėjas").GetComponent<Animator>();
        animscript = GameObject.Find("Žaidėjas").GetComponent<AnimatorControl>();
        movescript = GameObject.Find("Player").GetComponent<JudejimasMobile>();
        ak = GameObject.Find("Vidinis").GetComponent<KrentantysAkmenys>();
        mus = gameObject.GetComponent<AudioSource>();
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Grindys")
        {
            down.enabled = true;
            // Kinematic means gravity and collisions no longer move it, so it stays where it
            // landed.
            rigb.isKinematic = true;
            plane.SetActive(false);
            particles.SetActive(true);
            Destroy(varv, 7.0f);
            PerlinShake.shakeDuration = 0.2f;
            // Disabling coll stops it from raising further trigger events.
            coll.enabled = false;
            mus.enabled = true;
        }
        if (col.gameObject.tag == "Žaidėjas")
        {
            anim.enabled = false;
            animscript.enabled = false;
            Destroy(movescript);
            plane.SetActive(false);
            Destroy(ak);
        }
    }
}
