/*
 * Runs a three-stage map with progress saved under "swaLevel" and a one-time reward flag under
 * "SwaDone". Start finds the Vidinis and VidinisSwamp renderers and the stage objects Lvl13 to
 * Lvl15, hides the stages and selects the highest unlocked one to play. Each frame, Update shows
 * the selected stage, sets Score.lvlc, and checks KrentantysAkmenys.count against the stage
 * target. Reaching it colours the title, enables the audio source and unlocks the next stage. The
 * first stage 3 clear adds 10 gold.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwaLevel : MonoBehaviour
{
    public static int swanr;
    public static int level;
    public int lvltxt;
    public Text title;
    public Text leveltxt;
    private Renderer vidinis;
    private Renderer vidinisS;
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
        PlayerPrefs.GetInt("SwaDone");
        on = PlayerPrefs.GetInt("SwaDone");
        vidinis = GameObject.Find("Vidinis").GetComponent<Renderer>();
        vidinisS = GameObject.Find("VidinisSwamp").GetComponent<Renderer>();
        PlayerPrefs.GetInt("swaLevel");
        level = PlayerPrefs.GetInt("swaLevel");
        source = GameObject.Find("Maps").GetComponent<AudioSource>();
        lvl3 = GameObject.Find("Lvl15");
        lvl2 = GameObject.Find("Lvl14");
        lvl1 = GameObject.Find("Lvl13");
        lvl1.SetActive(false);
        lvl2.SetActive(false);
        lvl3.SetActive(false);
        // A missing "swaLevel" key reads as 0 and becomes stage 1.
        if (level == 0)
        {
            level = 1;
        }
        // lvltxt stays fixed for the session, while level may rise to unlock the next stage for
        // the next load.
        lvltxt = level;
    }

    // Update is called once per frame
    void Update()
    {
        // swanr mirrors "l6", which stage 1 and stage 2 clears set to 1 and 2.
        swanr = PlayerPrefs.GetInt("l6");
        if (lvltxt == 1)
        {
            lvl1.SetActive(true);
            // Stages 1 and 3 hide the Vidinis and VidinisSwamp renderers, and stage 2 leaves them
            // as they are.
            vidinis.enabled = false;
            vidinisS.enabled = false;
            // Score.lvlc here is 16, 17 and 18 for stages 1 to 3, not the 13 to 15 in the stage
            // object names.
            Score.lvlc = 16;
        }
        if (lvltxt == 2)
        {
            lvl2.SetActive(true);
            Score.lvlc = 17;
        }
        if (lvltxt == 3)
        {
            lvl3.SetActive(true);
            vidinis.enabled = false;
            vidinisS.enabled = false;
            Score.lvlc = 18;
        }
        // Stages 1 and 2 both need exactly 20, and stage 3 needs 25. The lvltxt check stops
        // replays of earlier stages from changing level.
        if (level == 1 && KrentantysAkmenys.count == 20 && lvltxt == 1)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 2;
            PlayerPrefs.SetInt("l6", 1);
        }
        if (level == 2 && KrentantysAkmenys.count == 20 && lvltxt == 2)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 3;
            PlayerPrefs.SetInt("l6", 2);
        }
        // No stage follows 3, so level stays 3.
        if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 3;
        }
        // The saved on flag limits the 10 gold reward to a single payout.
        if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3 && on == 0)
        {
            GoldScript.gold = GoldScript.gold + 10;
            SetGoldText();
            desimtT.SetActive(true);
            on = 1;
            PlayerPrefs.SetInt("SwaDone", on);
        }
        PlayerPrefs.SetInt("swaLevel", level);
        leveltxt.text = "LEVEL - " + lvltxt.ToString();
    }
    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
