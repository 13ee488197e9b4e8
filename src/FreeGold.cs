/*
 * Adds 20 gold when pressed, refreshes the gold text, sets the shared timer to 20 minutes and
 * shows an object hidden at start.
 */
using UnityEngine;
using UnityEngine.UI;
public class FreeGold : MonoBehaviour
{
    public Text goldText;
    private GameObject trisdesimtT;
    private void Start()
    {
        // Find only locates active objects, so this lookup must happen before the object is
        // hidden.
        trisdesimtT = GameObject.Find("TrisdesimtTask");
        trisdesimtT.SetActive(false);
    }

    public void PressedGold()
    {
        GoldScript.gold += 20;
        SetGoldText();
        Timer.minutes = 20;
        trisdesimtT.SetActive(true);
    }
    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
    }
}
