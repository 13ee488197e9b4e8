/*
 * Runs a three-stage map: Lvl19 to Lvl21, with Score.lvlc values 19 to 21. Start loads the
 * unlocked stage from heaLevel into the static level and copies it into lvltxt. Each Update shows
 * the current stage, raises level when KrentantysAkmenys.count reaches the target, and saves it.
 * l7 records cleared stages and is mirrored into heanr for Level2 and Level3.
 */
using UnityEngine.UI;
using UnityEngine;

public class HeaLevel : MonoBehaviour
{

	/// <summary>
	/// Copy of PlayerPrefs l7, refreshed each frame: 0, 1 or 2 stages cleared.
	/// </summary>
	public static int heanr;
	public static int level;
	public int lvltxt;
	public Text title, leveltxt;
	GameObject lvl1, lvl2, lvl3;
	AudioSource source;
	public Text goldText, goldTextEnd;
	
	public GameObject desimtT;
	int on;
	
    void Start()
    {	
		PlayerPrefs.GetInt("HeaDone");
		on=PlayerPrefs.GetInt("HeaDone");
	
		PlayerPrefs.GetInt("heaLevel");
		level=PlayerPrefs.GetInt("heaLevel");
		source = GameObject.Find("Maps").GetComponent<AudioSource>();
		lvl3 = GameObject.Find("Lvl21");
		lvl2 = GameObject.Find("Lvl20");
		lvl1 = GameObject.Find("Lvl19");
		lvl1.SetActive(false);
		lvl2.SetActive(false);
		lvl3.SetActive(false);
		
		// A missing heaLevel key reads as 0 and starts the player on stage 1.
		if (level == 0)
		{
			level=1;
		}
		lvltxt = level;
    }
	
	
    void Update()
    {
		heanr = PlayerPrefs.GetInt("l7");
		if (lvltxt == 1)
		{
			lvl1.SetActive(true);
			Score.lvlc = 19;
		}
		if (lvltxt == 2)
		{
			lvl2.SetActive(true);
			Score.lvlc = 20;
		}
		if (lvltxt == 3)
		{
			lvl3.SetActive(true);
			Score.lvlc = 21;
		}
		
		// The targets are 15, 20 and 25. For example, count 15 on stage 1 sets level to 2 and l7
		// to 1. lvltxt keeps showing stage 1 until the next Start.
		if (level == 1 && KrentantysAkmenys.count == 15 && lvltxt == 1)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=2;
			PlayerPrefs.SetInt("l7", 1);

		}
		
		if (level == 2 && KrentantysAkmenys.count == 20 && lvltxt == 2)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=3;
			PlayerPrefs.SetInt("l7", 2);

		}
		
		if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=3;
		}
		
		// on comes from HeaDone and is saved as 1, so the 10 gold reward happens once across
		// sessions.
		if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3 && on==0)
		{
			GoldScript.gold+=10;
			SetGoldText();
			desimtT.SetActive(true);
			on=1;
			PlayerPrefs.SetInt("HeaDone", on);
		}
		
		// level is persisted every frame, which also stores values set by the LevelN Changer
		// methods.
		PlayerPrefs.SetInt("heaLevel", level);
		leveltxt.text = "LEVEL - " + lvltxt.ToString();
		
    }
	
	void SetGoldText ()
		{
			goldText.text = GoldScript.gold.ToString();
			goldTextEnd.text = GoldScript.gold.ToString();
		}
}
