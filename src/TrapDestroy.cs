/*
 * Controls one trap's lifetime. It plays "TrapAll" on start, switches to "TrapDestroy" from 9.5
 * seconds, and destroys the trap at 10 seconds. When the object tagged "Žaidėjas" enters, it
 * disables JudejimasMobile, plays "TrapCatch" and destroys the trap 1.25 seconds later. Leaving
 * the trigger re-enables movement.
 */
using UnityEngine;

public class TrapDestroy : MonoBehaviour
{
    public float time;
    public GameObject trap;
    private Animation anim;
    private Behaviour movescript;
    private BoxCollider collid;
    void Start()
    {
        anim = GetComponent<Animation>();
        anim.Play("TrapAll");
        movescript = GameObject.Find("Player").GetComponent<JudejimasMobile>();
        collid = GetComponent<BoxCollider>();
    }
    void Update()
    {
        time += Time.deltaTime;
        if (time >= 9.5)
        {
            anim.Play("TrapDestroy");
        }
        if (time >= 10)
        {
            Destroy(trap);
            collid.enabled = false;
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Žaidėjas")
        {
            // Setting time to -10 pushes the 9.5 and 10 second checks about 20 seconds away. The
            // timed path therefore does not override the catch before the 1.25 second destroy.
            time = -10;
            movescript.enabled = false;
            anim.Play("TrapCatch");
            Destroy(trap, 1.25f);
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Žaidėjas")
        {
            movescript.enabled = true;
        }
    }
}
