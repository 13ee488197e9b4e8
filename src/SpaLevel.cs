/*
 * Drives a three-stage map whose progress is stored in PlayerPrefs. Start loads the highest
 * unlocked stage ("spaLevel") and the one-time reward flag ("SpaDone"), hides the stage objects
 * Lvl7 to Lvl9, and takes the unlocked stage as the one to play. Every frame, Update activates
 * that stage's object and sets Score.lvlc. It then compares KrentantysAkmenys.count with the stage
 * target to unlock the next stage. Clearing stage 3 also pays 10 gold, once.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpaLevel : MonoBehaviour
{
    public static int spanr;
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
        PlayerPrefs.GetInt("SpaDone");
        on = PlayerPrefs.GetInt("SpaDone");
        PlayerPrefs.GetInt("spaLevel");
        level = PlayerPrefs.GetInt("spaLevel");
        source = GameObject.Find("Maps").GetComponent<AudioSource>();
        lvl3 = GameObject.Find("Lvl9");
        lvl2 = GameObject.Find("Lvl8");
        lvl1 = GameObject.Find("Lvl7");
        lvl1.SetActive(false);
        lvl2.SetActive(false);
        lvl3.SetActive(false);
        // A missing key reads as 0, so a first run starts at stage 1.
        if (level == 0)
        {
            level = 1;
        }
        // lvltxt is the stage being played and level is the highest unlocked. Nothing here changes
        // lvltxt after this point, so an unlock shows up only on the next load.
        lvltxt = level;
    }

    // Update is called once per frame
    void Update()
    {
        // spanr mirrors "l3", which clearing stage 1 sets to 1 and clearing stage 2 sets to 2.
        spanr = PlayerPrefs.GetInt("l3");
        if (lvltxt == 1)
        {
            lvl1.SetActive(true);
            // Stages 1, 2 and 3 give Score.lvlc values 7, 8 and 9.
            Score.lvlc = 7;
        }
        if (lvltxt == 2)
        {
            lvl2.SetActive(true);
            Score.lvlc = 8;
        }
        if (lvltxt == 3)
        {
            lvl3.SetActive(true);
            Score.lvlc = 9;
        }
        // The count must match exactly (15, 20 and 25 for stages 1 to 3). The lvltxt check means
        // only the highest unlocked stage can unlock more. For example, replaying stage 1 when
        // level is 3 changes nothing.
        if (level == 1 && KrentantysAkmenys.count == 15 && lvltxt == 1)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 2;
            PlayerPrefs.SetInt("l3", 1);
        }
        if (level == 2 && KrentantysAkmenys.count == 20 && lvltxt == 2)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 3;
            PlayerPrefs.SetInt("l3", 2);
        }
        // Stage 3 has no next stage, so level stays 3 and only the title colour and sound change.
        if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 3;
        }
        // The saved on flag limits the 10 gold reward to one payout, across sessions as well.
        if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3 && on == 0)
        {
            GoldScript.gold = GoldScript.gold + 10;
            SetGoldText();
            desimtT.SetActive(true);
            on = 1;
            PlayerPrefs.SetInt("SpaDone", on);
        }
        // Saved every frame, so an unlock persists from the frame it happens.
        PlayerPrefs.SetInt("spaLevel", level);
        leveltxt.text = "LEVEL - " + lvltxt.ToString();
    }
    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
