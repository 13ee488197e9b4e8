/*
 * Runs a three-stage map: Lvl16 to Lvl18, with Score.lvlc values 13 to 15. Start loads the
 * unlocked stage from islLevel into the static level and copies it into lvltxt. Each Update
 * displays that stage and advances level when KrentantysAkmenys.count reaches its target,
 * persisting it. l5 counts cleared stages and is mirrored into islnr, which Level2 and Level3
 * read.
 */
using UnityEngine.UI;
using UnityEngine;

public class IslLevel : MonoBehaviour
{

	/// <summary>
	/// Copy of PlayerPrefs l5, read every frame: 0, 1 or 2 stages cleared.
	/// </summary>
	public static int islnr;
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
	
		PlayerPrefs.GetInt("IslDone");
		on=PlayerPrefs.GetInt("IslDone");
	
		PlayerPrefs.GetInt("islLevel");
		level=PlayerPrefs.GetInt("islLevel");
		source = GameObject.Find("Maps").GetComponent<AudioSource>();
		lvl3 = GameObject.Find("Lvl18");
		lvl2 = GameObject.Find("Lvl17");
		lvl1 = GameObject.Find("Lvl16");
		lvl1.SetActive(false);
		lvl2.SetActive(false);
		lvl3.SetActive(false);
		
		// An unset islLevel reads as 0, so play begins at stage 1.
		if (level == 0)
		{
			level=1;
		}
		lvltxt = level;
    }
	
	
    void Update()
    {
		islnr = PlayerPrefs.GetInt("l5");
		if (lvltxt == 1)
		{
			lvl1.SetActive(true);
			Score.lvlc = 13;
		}
		if (lvltxt == 2)
		{
			lvl2.SetActive(true);
			Score.lvlc = 14;
		}
		if (lvltxt == 3)
		{
			lvl3.SetActive(true);
			Score.lvlc = 15;
		}
		
		// The targets are 15, 20 and 25. For example, count 20 on stage 2 sets level to 3 and l5
		// to 2, while lvltxt stays 2.
		if (level == 1 && KrentantysAkmenys.count == 15 && lvltxt == 1)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=2;
			PlayerPrefs.SetInt("l5", 1);

		}
		
		if (level == 2 && KrentantysAkmenys.count == 20 && lvltxt == 2)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=3;
			PlayerPrefs.SetInt("l5", 2);
		}
		
		if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3)
		{
			title.color = new Color (1, 0.95f, 0.15f);
			source.enabled=true;
			level=3;
		}
		
		// IslDone keeps on at 1 after the first finish, so the 10 gold is granted only once.
		if (level == 3 && KrentantysAkmenys.count == 25 && lvltxt == 3 && on==0)
		{
			GoldScript.gold+=10;
			SetGoldText();
			desimtT.SetActive(true);
			on=1;
			PlayerPrefs.SetInt("IslDone", on);
		}
		
		// Writing every frame also saves a stage picked through Level1 to Level3.
		PlayerPrefs.SetInt("islLevel", level);
		leveltxt.text = "LEVEL - " + lvltxt.ToString();
		
    }
	
	void SetGoldText ()
		{
			goldText.text = GoldScript.gold.ToString();
			goldTextEnd.text = GoldScript.gold.ToString();
		}
}
