/*
 * Handles buying the Heaven map for 75 gold, keeping the bought flag under the PlayerPrefs key
 * hip. Start restores the flag, PirktiP spends the gold and sets the flag, and Update writes it
 * back every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeavenPirkti : MonoBehaviour
{
    public Text goldText;
    public Text goldTextEnd;
    public int hOff;
    private Button pirkti;
    private Image image;

    void Start()
    {
        pirkti = GameObject.Find("Heaven").GetComponent<Button>();
        image = GameObject.Find("Heaven100").GetComponent<Image>();

        PlayerPrefs.GetInt("hip");
        hOff = PlayerPrefs.GetInt("hip");

        // A missing key reads as 0, which leaves the Heaven100 price image visible.
        if (hOff == 1)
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
            hOff = 1;
        }
    }

    void Update()
    {
        PlayerPrefs.SetInt("hip", hOff);
    }

    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
