using UnityEngine;
using UnityEngine.UI;
public class FreeGold : MonoBehaviour
{
    public Text goldText;
    private GameObject dvidesitT;
    private void Start()
    {
        // Find only sees active objects, so the reference is cached before hiding; later lookups
        // would return null.
        dvidesitT = GameObject.Find("TrisdesimtTask");
        dvidesitT.SetActive(false);
    }

    public void PressedGold()
    {
        GoldScript.gold += 20;
        SetGoldText();
        Timer.minutes = 20;
        dvidesitT.SetActive(true);
    }
    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
    }
}
