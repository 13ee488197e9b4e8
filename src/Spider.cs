/*
 * A spawned spider. When the object tagged "Žaidėjas" touches it, it destroys the
 * KrentantysAkmenys component on Vidinis and the SpiderLvl spawner on Lvl24, swaps its first
 * animator for the second, and disables the zaid collider. PlayerUp then starts the rise and
 * enables the player's PlayerUp behaviour.
 */
using UnityEngine;

public class Spider : MonoBehaviour
{
    public Collider zaid;
    private Behaviour playerUp;
    private Behaviour ak;
    private Behaviour spi;
    public Animator an1;
    public Animator an2;
    bool up;
    private float speed;
    void Start()
    {
        up = false;
        ak = GameObject.Find("Vidinis").GetComponent<KrentantysAkmenys>();
        spi = GameObject.Find("Lvl24").GetComponent<SpiderLvl>();
        playerUp = GameObject.Find("Player").GetComponent<PlayerUp>();
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Žaidėjas")
        {
            Destroy(ak);
            Destroy(spi);
            an1.enabled = false;
            an2.enabled = true;
            zaid.enabled = false;
        }
    }
    void Update()
    {
        if (up)
        {
            an2.enabled = false;
            // The start point is the current position each frame and speed grows by 0.006 per
            // frame. The fraction therefore passes 1 after about 167 frames, and the spider then
            // sits at y = 15.
            transform.position = Vector3.Lerp(new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z), new Vector3(gameObject.transform.position.x, 15f, gameObject.transform.position.z), speed += 0.006f);
        }
    }
    public void PlayerUp()
    {
        up = true;
        playerUp.enabled = true;
    }
}
