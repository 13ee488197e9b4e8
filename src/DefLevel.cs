/*
 * Runs the first map's three stages. The static level holds the highest unlocked stage, and lvltxt
 * holds the stage on show. Start loads level from PlayerPrefs and copies it into lvltxt. Each
 * Update activates that stage's object and publishes its global index to Score.lvlc. When
 * KrentantysAkmenys.count reaches the stage target, Update raises level and saves it. Level2 and
 * Level3 read dnr to hide stage buttons, and Level1 to Level3 write level directly.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;

public class DefLevel : MonoBehaviour
{

	/// <summary>
	/// Copy of PlayerPrefs l1, refreshed every frame. It is 0 until stage 1 is cleared, then 1,
	/// then 2 after stage 2.
	/// </summary>
	public static int dnr;
	public static int lvlc;
	public static int level;
	public int lvltxt;
	public Text title, leveltxt;
	GameObject lvl1, lvl2, lvl3;
	AudioSource source;
	GameObject dLight;
	public Text goldText, goldTextEnd;
	
	public GameObject desimtT;
	int on;
	
    void Start()
    {	
		PlayerPrefs.GetInt("DefDone");
		on=PlayerPrefs.GetInt("DefDone");
		dLight = GameObject.Find("Light");
		
		PlayerPrefs.GetInt("defLevel");
		level=PlayerPrefs.GetInt("defLevel");
		
		source = GameObject.Find("Maps").GetComponent<AudioSource>();
		lvl3 = GameObject.Find("Lvl3");
		lvl2 = GameObject.Find("Lvl2");
		lvl1 = GameObject.Find("Lvl1");
		// All three stages start hidden, and Update turns on only the one matching lvltxt.
		lvl1.SetActive(false);
		lvl2.SetActive(false);
		lvl3.SetActive(false);
		// A missing key reads as 0, so a first run starts on stage 1.
		if (level == 0)
		{
			level=1;
		}
		lvltxt = level;
    }
	
	
    void Update()
    {
		dnr = PlayerPrefs.GetInt("l1");
		
		if (lvltxt == 1)
		{
			lvl1.SetActive(true);
			// Score.lvlc numbers stages across all maps, and this map owns 1 to 3.
			Score.lvlc = 1;
		}
		if (lvltxt == 2)
		{
			lvl2.SetActive(true);
			Score.lvlc = 2;
		}
		if (lvltxt == 3)
		{
			lvl3.SetActive(true);
			// Stage 3 also turns off the Light object, which LvlD turns back on.
			dLight.SetActive(false);
			Score.lvlc = 3;
		}
		
		// The targets are 5, 10 and 15. For example, on stage 1 with count 5, level becomes 2 and
		// l1 becomes 1. lvltxt is not changed here, so stage 2 shows only after the next Start.
		if (level == 1 && KrentantysAkmenys.count == 5 && lvltxt == 1)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=2;
			PlayerPrefs.SetInt("l1", 1);

		}
		
		if (level == 2 && KrentantysAkmenys.count == 10 && lvltxt == 2)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=3;
			PlayerPrefs.SetInt("l1", 2);

		}
		
		if (level == 3 && KrentantysAkmenys.count == 15 && lvltxt == 3)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=3;
		}
		
		// on is loaded from DefDone and saved as 1, so the 10 gold is paid once across sessions.
		if (level == 3 && KrentantysAkmenys.count == 15 && lvltxt == 3 && on==0)
		{
			GoldScript.gold+=10;
			SetGoldText();
			desimtT.SetActive(true);
			on=1;
			PlayerPrefs.SetInt("DefDone", on);
		}
		
		// level is saved every frame, so a value written by a LevelN Changer is persisted as well.
		PlayerPrefs.SetInt("defLevel", level);
		leveltxt.text = "LEVEL - " + lvltxt.ToString();
		
    }
	
	void SetGoldText ()
		{
			goldText.text = GoldScript.gold.ToString();
			goldTextEnd.text = GoldScript.gold.ToString();

		}
}
