/*
 * Handles buying the Swamp map for 75 gold, keeping the bought flag in the static swOff and in
 * PlayerPrefs under swip. Unlike the other map purchases, it holds no button; Swamp reads swOff to
 * enable it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwampPirkti : MonoBehaviour
{
    public Text goldText;
    public Text goldTextEnd;
    /// <summary>
    /// Static so that Swamp can read it directly.
    /// </summary>
    public static int swOff;
    private Image image;

    void Start()
    {
        image = GameObject.Find("Swamp100").GetComponent<Image>();

        PlayerPrefs.GetInt("swip");
        swOff = PlayerPrefs.GetInt("swip");

        if (swOff == 1)
        {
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
            swOff = 1;
        }
    }

    void Update()
    {
        PlayerPrefs.SetInt("swip", swOff);
    }

    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
