/*
 * Handles buying the beach skin for 50 gold and remembers the purchase in PlayerPrefs. Start
 * restores the saved flag and hides the Beach50 price image if the skin is already bought. PirktiP
 * spends the gold, updates both gold labels and sets the flag, which Update writes back every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BeachSkinPirkti : MonoBehaviour
{
    public Text goldText;
    public Text goldTextEnd;
    public int beachOff;
    private Button pirkti;
    private Image image;

    void Start()
    {
        PlayerPrefs.GetInt("beachIsjungtiPref");
        beachOff = PlayerPrefs.GetInt("beachIsjungtiPref");

        pirkti = GameObject.Find("BeachB").GetComponent<Button>();
        image = GameObject.Find("Beach50").GetComponent<Image>();
        // A missing key reads as 0, so on a first run the price image stays visible.
        if (beachOff == 1)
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
            beachOff = 1;
        }
    }

    void Update()
    {
        PlayerPrefs.SetInt("beachIsjungtiPref", beachOff);
    }

    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
