/*
 * Handles buying the Spooky map for 75 gold, keeping the bought flag under the PlayerPrefs key
 * spoip. Start restores the flag, PirktiP spends the gold and sets the flag, and Update writes it
 * back every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpookyPirkti : MonoBehaviour
{
    public Text goldText;
    public Text goldTextEnd;
    public int spoOff;
    private Button pirkti;
    private Image image;

    void Start()
    {
        pirkti = GameObject.Find("Spooky").GetComponent<Button>();
        image = GameObject.Find("Spooky100").GetComponent<Image>();

        PlayerPrefs.GetInt("spoip");
        spoOff = PlayerPrefs.GetInt("spoip");

        // A missing key reads as 0, which leaves the Spooky100 price image visible.
        if (spoOff == 1)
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
            spoOff = 1;
        }
    }

    void Update()
    {
        PlayerPrefs.SetInt("spoip", spoOff);
    }

    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
