/*
 * Handles buying the Winter map for 75 gold, keeping the bought flag under the PlayerPrefs key
 * wip. Start restores the flag, PirktiP spends the gold and sets the flag, and Update writes it
 * back every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinterPirkti : MonoBehaviour
{
    public Text goldText;
    public Text goldTextEnd;
    public int wOff;
    private Button pirkti;
    private Image image;

    void Start()
    {
        pirkti = GameObject.Find("Winter").GetComponent<Button>();
        image = GameObject.Find("Winter100").GetComponent<Image>();

        PlayerPrefs.GetInt("wip");
        wOff = PlayerPrefs.GetInt("wip");

        // A missing key reads as 0, which leaves the Winter100 price image visible.
        if (wOff == 1)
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
            wOff = 1;
        }
    }

    void Update()
    {
        PlayerPrefs.SetInt("wip", wOff);
    }

    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
