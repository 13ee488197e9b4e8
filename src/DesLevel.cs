/*
 * Runs the second map's three stages: Lvl4 to Lvl6, with Score.lvlc values 4 to 6. Start loads the
 * unlocked stage from desLevel into the static level and copies it into the shown stage, lvltxt.
 * Each Update shows that stage and advances level when KrentantysAkmenys.count hits its target. It
 * records unlocked stages in l2, which is mirrored into denr for Level2 and Level3.
 */
using UnityEngine.UI;
using UnityEngine;

public class DesLevel : MonoBehaviour
{

	/// <summary>
	/// Mirror of PlayerPrefs l2, reread every frame: 0, 1 or 2 stages cleared.
	/// </summary>
	public static int denr;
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
	
		PlayerPrefs.GetInt("DesDone");
		on=PlayerPrefs.GetInt("DesDone");
	
		PlayerPrefs.GetInt("desLevel");
		level=PlayerPrefs.GetInt("desLevel");
		lvl3 = GameObject.Find("Lvl6");
		lvl2 = GameObject.Find("Lvl5");
		lvl1 = GameObject.Find("Lvl4");
		
		source = GameObject.Find("Maps").GetComponent<AudioSource>();
		
		lvl1.SetActive(false);
		lvl2.SetActive(false);
		lvl3.SetActive(false);
		// An unset desLevel reads as 0 and is treated as stage 1.
		if (level == 0)
		{
			level=1;
		}
		lvltxt = level;
    }
	
	
    void Update()
    {
		denr = PlayerPrefs.GetInt("l2");
		
		if (lvltxt == 1)
		{
			lvl1.SetActive(true);
			Score.lvlc = 4;
		}
		if (lvltxt == 2)
		{
			lvl2.SetActive(true);
			Score.lvlc = 5;
		}
		if (lvltxt == 3)
		{
			lvl3.SetActive(true);
			Score.lvlc = 6;
		}
		
		// The targets are 10, 15 and 15. For example, with count 10 on stage 1, level becomes 2
		// and l2 becomes 1. The displayed stage stays until Start runs again.
		if (level == 1 && KrentantysAkmenys.count == 10 && lvltxt == 1)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=2;
			PlayerPrefs.SetInt("l2", 1);

		}
		
		if (level == 2 && KrentantysAkmenys.count == 15 && lvltxt == 2)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=3;
			PlayerPrefs.SetInt("l2", 2);

		}
		
		if (level == 3 && KrentantysAkmenys.count == 15 && lvltxt == 3)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=3;
		}
		
		// on is loaded from DesDone, so finishing stage 3 adds 10 gold only the first time, even
		// after a restart.
		if (level == 3 && KrentantysAkmenys.count == 15 && lvltxt == 3 && on == 0)
		{
			GoldScript.gold+=10;
			SetGoldText();
			desimtT.SetActive(true);
			on=1;
			PlayerPrefs.SetInt("DesDone", on);
		}
		
		// level is written back every frame, so a stage picked through Level1 to Level3 is stored
		// too.
		PlayerPrefs.SetInt("desLevel", level);
		leveltxt.text = "LEVEL - " + lvltxt.ToString();
		
    }
	
	void SetGoldText ()
		{
			goldText.text = GoldScript.gold.ToString();
			goldTextEnd.text = GoldScript.gold.ToString();
		}
	
	
}
