/*
 * Handles buying the Space map for 75 gold, keeping the bought flag under the PlayerPrefs key sip.
 * Start restores the flag, PirktiP spends the gold and sets the flag, and Update writes it back
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpacePirkti : MonoBehaviour
{
    public Text goldText;
    public Text goldTextEnd;
    public int sOff;
    private Button pirkti;
    private Image image;

    void Start()
    {
        pirkti = GameObject.Find("Space").GetComponent<Button>();
        image = GameObject.Find("Space100").GetComponent<Image>();

        PlayerPrefs.GetInt("sip");
        sOff = PlayerPrefs.GetInt("sip");

        // A missing key reads as 0, which leaves the Space100 price image visible.
        if (sOff == 1)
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
            image.enabled = false;
            pirkti.enabled = true;
            sOff = 1;
        }
    }

    void Update()
    {
        PlayerPrefs.SetInt("sip", sOff);
    }

    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
