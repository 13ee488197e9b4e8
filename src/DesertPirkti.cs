/*
 * Handles buying the Desert entry for 75 gold and remembers the purchase in PlayerPrefs under
 * "dip". Start restores a saved purchase by enabling the Desert button and hiding the Desert100
 * image. PirktiP does the same after taking the gold, and Update writes dOff back every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class DesertPirkti : MonoBehaviour
{
    public int dOff;
    public Text goldText;
    public Text goldTextEnd;
    private Image image;
    private Button pirkti;
    void Start()
    {
        pirkti = GameObject.Find("Desert").GetComponent<Button>();
        image = GameObject.Find("Desert100").GetComponent<Image>();
        PlayerPrefs.GetInt("dip");
        dOff = PlayerPrefs.GetInt("dip");
        if (dOff == 1)
        {
            pirkti.enabled = true;
            image.enabled = false;
        }
    }
    public void PirktiP()
    {
        // With less than 75 gold nothing happens, so this purchase never takes gold below zero.
        if (GoldScript.gold >= 75)
        {
            GoldScript.gold = GoldScript.gold - 75;
            SetGoldText();
            pirkti.enabled = true;
            image.enabled = false;
            dOff = 1;
        }
    }
    void Update()
    {
        PlayerPrefs.SetInt("dip", dOff);
    }
    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
        goldTextEnd.text = GoldScript.gold.ToString();
    }
}
