/*
 * Handles buying the Island map for 75 gold, keeping the bought flag under the PlayerPrefs key
 * iip. Start restores the flag, PirktiP spends the gold and sets the flag, and Update writes it
 * back every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class IslandPirkti : MonoBehaviour
{
    public Text goldText;
    public Text goldTextEnd;
    public int iOff;
    private Button pirkti;
    private Image image;

    void Start()
    {
        pirkti = GameObject.Find("Island").GetComponent<Button>();
        image = GameObject.Find("Island100").GetComponent<Image>();

        PlayerPrefs.GetInt("iip");
        iOff = PlayerPrefs.GetInt("iip");

        // A missing key reads as 0, which leaves the Island100 price image visible.
        if (iOff == 1)
        {
            pirkti.enabled = true;
            image.enabled = false;
        }
    }

    public void PirktiP()
    {
        if (GoldScript.gold >= 75)
        {
            GoldScript.gold -= 75;
            SetGoldText();
            pirkti.enabled = true;
            image.enabled = false;
            iOff = 1;
        }
    }

    void Update()
    {
        PlayerPrefs.SetInt("iip", iOff);
    }

    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
