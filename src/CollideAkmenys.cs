/*
 * Reacts to this object's collisions. Hitting something tagged Žaidėjas stops that model's
 * Animator and AnimatorControl, starts the camera Animator, and destroys the JudejimasMobile and
 * KrentantysAkmenys components. Hitting Grindys destroys plane, removes target after half a second
 * and shows the particles.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollideAkmenys : MonoBehaviour
{
    public GameObject plane;
    public GameObject particles;
    public GameObject target;
    private BoxCollider coll;
    
    private Animator anim;
    private Behaviour animscript;
    private Behaviour movescript;
    private Behaviour ak;
    
    private Animator cam;
    
    void Start()
    {
        anim = GameObject.Find("Žaidėjas").GetComponent<Animator>();
        animscript = GameObject.Find("Žaidėjas").GetComponent<AnimatorControl>();
        movescript = GameObject.Find("Player").GetComponent<JudejimasMobile>();
        ak = GameObject.Find("Vidinis").GetComponent<KrentantysAkmenys>();
        coll = gameObject.GetComponent<BoxCollider>();
        cam = GameObject.Find("Main Camera").GetComponent<Animator>();
        
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Žaidėjas") {
            anim.enabled = false;
            animscript.enabled = false;
            cam.enabled = true;
            Destroy(movescript);
            Destroy(ak);
        }
        
        if (col.gameObject.tag == "Grindys") {
            Destroy(plane);
            Destroy(target, 0.5f);
            // With its collider off, this object cannot register the floor or the player again.
            coll.enabled = false;
            particles.SetActive(true);
        }
    }
}
