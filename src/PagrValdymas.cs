/*
 * Hides the "ADS" object at startup, loads a countdown and two integer values from PlayerPrefs
 * into static fields, and caches eight music AudioSources found by object name. Each frame the
 * countdown runs down, the ads object is hidden again once it reaches zero, and the remaining time
 * is saved back so it carries over between sessions. Any music source that is enabled is unmuted.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PagrValdymas : MonoBehaviour
{
    /// <summary>
    /// Remaining countdown in seconds, persisted under "timerPref"; static, so one value is shared
    /// by every instance.
    /// </summary>
    public static float timer;
    public static int mapsOff;
    public static int skinsOff;
 
    private GameObject newM;
    private GameObject newS;
    private GameObject ads;
    public float tpref;

    private AudioSource def;
    private AudioSource des;
    private AudioSource spa;
    private AudioSource win;
    private AudioSource swa;
    private AudioSource isl;
    private AudioSource hea;
    private AudioSource spo;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find only returns active objects, so "ADS" must be active in the scene when
        // this runs.
        ads = GameObject.Find("ADS");
        ads.SetActive(false);


        PlayerPrefs.GetFloat("timerPref");
        tpref = PlayerPrefs.GetFloat("timerPref");
        // A missing key reads as 0, so on first run the countdown starts already expired.
        timer = tpref;

        PlayerPrefs.GetInt("mapsOff");
        mapsOff = PlayerPrefs.GetInt("mapsOff");

        PlayerPrefs.GetInt("skinsOff");
        skinsOff = PlayerPrefs.GetInt("skinsOff");

        def = GameObject.Find("DefaultM").GetComponent<AudioSource>();
        des = GameObject.Find("DesertM").GetComponent<AudioSource>();
        spa = GameObject.Find("SpaceM").GetComponent<AudioSource>();
        win = GameObject.Find("WinterM").GetComponent<AudioSource>();
        swa = GameObject.Find("SwampM").GetComponent<AudioSource>();
        isl = GameObject.Find("IslandM").GetComponent<AudioSource>();
        hea = GameObject.Find("HeavenM").GetComponent<AudioSource>();
        spo = GameObject.Find("SpookyM").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if(timer > 0 ) 
        {
            // Example: starting at 30 at 60 fps, each frame subtracts about 0.0167, reaching zero
            // after about 30 seconds; the last step can leave it slightly negative.
            timer -= Time.deltaTime;
        }

        if(timer <= 0)
        {
            ads.SetActive(false);
        }

        // Saved every frame, so a restart resumes from the time left rather than the full amount.
        PlayerPrefs.SetFloat("timerPref", timer);

        // Only enabled sources are unmuted; disabled ones keep whatever mute state they had.
        if(def.enabled)
        {
            def.mute = false;
        }

        if(des.enabled)
        {
            des.mute = false;
        }

        if(spa.enabled)
        {
            spa.mute = false;
        }

        if(win.enabled)
        {
            win.mute = false;
        }

                if(swa.enabled)
        {
            swa.mute = false;
        }

                if(isl.enabled)
        {
            isl.mute = false;
        }

                if(hea.enabled)
        {
            hea.mute = false;
        }

                if(spo.enabled)
        {
            spo.mute = false;
        }

    }
}
