/*
 * Runs a three-stage map with progress saved under "winLevel" and a one-time reward flag under
 * "WinDone". Start hides the stage objects Lvl10 to Lvl12 and fixes the stage to play at the
 * highest unlocked one. Each frame, Update shows that stage and sets Score.lvlc to 10, 11 or 12.
 * It then compares KrentantysAkmenys.count with the stage target to colour the title, enable the
 * audio source and unlock the next stage. The first stage 3 clear adds 10 gold.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinLevel : MonoBehaviour
{
    public static int winnr;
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
        PlayerPrefs.GetInt("WinDone");
        on = PlayerPrefs.GetInt("WinDone");
        PlayerPrefs.GetInt("winLevel");
        level = PlayerPrefs.GetInt("winLevel");
        source = GameObject.Find("Maps").GetComponent<AudioSource>();
        lvl3 = GameObject.Find("Lvl12");
        lvl2 = GameObject.Find("Lvl11");
        lvl1 = GameObject.Find("Lvl10");
        lvl1.SetActive(false);
        lvl2.SetActive(false);
        lvl3.SetActive(false);
        // A missing key reads as 0 and is treated as stage 1.
        if (level == 0)
        {
            level = 1;
        }
        // lvltxt is the stage played this session. Only level rises, so an unlock applies on the
        // next load.
        lvltxt = level;
    }

    // Update is called once per frame
    void Update()
    {
        // winnr mirrors "l4", which stage 1 and stage 2 clears set to 1 and 2.
        winnr = PlayerPrefs.GetInt("l4");
        if (lvltxt == 1)
        {
            lvl1.SetActive(true);
            Score.lvlc = 10;
        }
        if (lvltxt == 2)
        {
            lvl2.SetActive(true);
            Score.lvlc = 11;
        }
        if (lvltxt == 3)
        {
            lvl3.SetActive(true);
            Score.lvlc = 12;
        }
        // Stages 1 and 2 need exactly 20, and stage 3 needs 25. The lvltxt check keeps replays of
        // earlier stages from changing level.
        if (level == 1 && KrentantysAkmenys.count == 20 && lvltxt == 1)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 2;
            PlayerPrefs.SetInt("l4", 1);
        }
        if (level == 2 && KrentantysAkmenys.count == 20 && lvltxt == 2)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 3;
            PlayerPrefs.SetInt("l4", 2);
        }
        // No stage follows 3, so level stays 3.
        if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3)
        {
            title.color = new Color(1f, 0.95f, 0.15f);
            source.enabled = true;
            level = 3;
        }
        // on is saved to "WinDone", so the 10 gold is paid only once, even across sessions.
        if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3 && on == 0)
        {
            GoldScript.gold = GoldScript.gold + 10;
            SetGoldText();
            desimtT.SetActive(true);
            on = 1;
            PlayerPrefs.SetInt("WinDone", on);
        }
        // Written every frame, so an unlock persists from the frame it happens.
        PlayerPrefs.SetInt("winLevel", level);
        leveltxt.text = "LEVEL - " + lvltxt.ToString();
    }
    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
