/*
 * Runs a timed intro: at start it stops the title animator, player movement and player animation
 * and silences all audio, then a countdown restores them in stages and finally deactivates this
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pavadinimas : MonoBehaviour
{
    /// <summary>
    /// Stages are offsets from this: with 3, sound and title at 3 s, controls at 8 s, shutdown
    /// after 8.5 s.
    /// </summary>
    public float delay = 3;
    private Animator anim;
    private Behaviour move;
    private Behaviour anims;
    private GameObject button;
    // Start is called before the first frame update
    void Start()
    {
        anim = GameObject.Find("Pavad").GetComponent<Animator>();
        anim.enabled = false;

        move = GameObject.Find("Player").GetComponent<JudejimasMobile>();
        anims = GameObject.Find("Žaidėjas").GetComponent<AnimatorControl>();
        button = GameObject.Find("ButtonB");

        move.enabled = false;
        anims.enabled = false;

        AudioListener.volume = 0;
    }

    // Update is called once per frame
    void Update()
    {
        delay -= Time.deltaTime;
        if(delay < 0)
        {
            anim.enabled = true;
            AudioListener.volume = 1;
        }
        if(delay < -5)
        {
            move.enabled = true;
            anims.enabled = true;
            button.SetActive(false);
            
        }

        if(delay < -5.5)
        { 
            // Deactivating stops Update; until then the earlier blocks repeat every frame.
            gameObject.SetActive(false);
        }
    }
}
