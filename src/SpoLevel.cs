/*
 * Drives a three-stage map whose progress is kept in PlayerPrefs under "spoLevel", with the
 * one-time reward flag under "SpoDone". Start hides the stage objects Lvl22 to Lvl24 and fixes the
 * stage to play at the highest unlocked one. Each frame, Update shows that stage and sets
 * Score.lvlc. When KrentantysAkmenys.count hits the stage target, it colours the title, enables
 * the audio source and unlocks the next stage. The first clear of stage 3 adds 10 gold.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpoLevel : MonoBehaviour
{
    public static int sponr;
    public static int level;
    public int lvltxt;
    public Text title;
    public Text leveltxt;
    private GameObject lvl1;
    private GameObject lvl2;
    private GameObject lvl3;
    private AudioSource source;
    public Text goldText;
    public Text goldTextEnd;
    public GameObject desimtT;
    private int on;
    void Start()
    {
        PlayerPrefs.GetInt("SpoDone");
        on = PlayerPrefs.GetInt("SpoDone");
        PlayerPrefs.GetInt("spoLevel");
        level = PlayerPrefs.GetInt("spoLevel");
        source = GameObject.Find("Maps").GetComponent<AudioSource>();
        lvl3 = GameObject.Find("Lvl24");
        lvl2 = GameObject.Find("Lvl23");
        lvl1 = GameObject.Find("Lvl22");
        lvl1.SetActive(false);
        lvl2.SetActive(false);
        lvl3.SetActive(false);
        // An unset key reads as 0, which is treated as stage 1.
        if (level == 0)
        {
            level = 1;
        }
        // Only level rises during play. lvltxt keeps the stage chosen here until the next load.
        lvltxt = level;
    }

    // Update is called once per frame
    void Update()
    {
        // sponr mirrors "l8", which stage 1 and stage 2 clears set to 1 and 2.
        sponr = PlayerPrefs.GetInt("l8");
        if (lvltxt == 1)
        {
            lvl1.SetActive(true);
            // Stages 1 to 3 give Score.lvlc values 22, 23 and 24.
            Score.lvlc = 22;
        }
        if (lvltxt == 2)
        {
            lvl2.SetActive(true);
            Score.lvlc = 23;
        }
        if (lvltxt == 3)
        {
            lvl3.SetActive(true);
            Score.lvlc = 24;
        }
        // Targets are exact counts of 15, 20 and 25 for stages 1 to 3. Requiring lvltxt to equal
        // the unlocked stage means replaying an earlier stage never unlocks anything.
        if (level == 1 && KrentantysAkmenys.count == 15 && lvltxt == 1)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 2;
            PlayerPrefs.SetInt("l8", 1);
        }
        if (level == 2 && KrentantysAkmenys.count == 20 && lvltxt == 2)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 3;
            PlayerPrefs.SetInt("l8", 2);
        }
        // Stage 3 is the last, so level stays 3.
        if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 3;
        }
        // on is saved, so the 10 gold is paid at most once, even across sessions.
        if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3 && on == 0)
        {
            GoldScript.gold = GoldScript.gold + 10;
            SetGoldText();
            desimtT.SetActive(true);
            on = 1;
            PlayerPrefs.SetInt("SpoDone", on);
        }
        // Written every frame, so progress persists as soon as a stage unlocks.
        PlayerPrefs.SetInt("spoLevel", level);
        leveltxt.text = "LEVEL - " + lvltxt.ToString();
    }
    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
