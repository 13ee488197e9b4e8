/*
 * Handles buying the angel skin for 50 gold and remembers the purchase in PlayerPrefs. Start
 * restores the saved flag and hides the Angel50 price image if the skin is already bought. PirktiP
 * spends the gold, updates both gold labels and sets the flag, which Update writes back every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class AngelSkinPirkti : MonoBehaviour
{
    public Text goldText;
    public Text goldTextEnd;
    public int angelOff;
    private Button pirkti;
    private Image image;

    void Start()
    {
        PlayerPrefs.GetInt("angelIsjungtiPref");
        angelOff = PlayerPrefs.GetInt("angelIsjungtiPref");

        pirkti = GameObject.Find("AngelB").GetComponent<Button>();
        image = GameObject.Find("Angel50").GetComponent<Image>();
        // A missing key reads as 0, so on a first run the price image stays visible.
        if (angelOff == 1)
        {
            image.enabled = false;
            pirkti.enabled = true;
        }
    }

    public void PirktiP()
    {
        if (GoldScript.gold >= 50)
        {
            pirkti.enabled = true;
            image.enabled = false;
            GoldScript.gold -= 50;
            SetGoldText();
            angelOff = 1;
        }
    }

    void Update()
    {
        PlayerPrefs.SetInt("angelIsjungtiPref", angelOff);
    }

    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
