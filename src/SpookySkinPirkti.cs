/*
 * Sells a skin for 50 gold: buying it enables the SpookyB button, hides the Spooky50 image and
 * sets a flag. Update saves that flag to PlayerPrefs every frame, and Start reads it to restore
 * the bought state.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpookySkinPirkti : MonoBehaviour {

  public Text goldText;
  public Text goldTextEnd;
  public int spookyOff;

  Image image;
  Button pirkti;
  // Start is called before the first frame update
  void Start() {
    PlayerPrefs.GetInt("spookysIjungtiPref");

    spookyOff = PlayerPrefs.GetInt("spookysIjungtiPref");

    pirkti = GameObject.Find("SpookyB").GetComponent<Button>();
    image = GameObject.Find("Spooky50").GetComponent<Image>();

    if (spookyOff == 1) {
      image.enabled = false;
      pirkti.enabled = true;
    }
  }

  public void PirktiP() {
    // With less than 50 gold, nothing changes: no gold is taken and the flag stays as it was.
    if (GoldScript.gold >= 50) {
      pirkti.enabled = true;
      image.enabled = false;

      GoldScript.gold -= 50;
      SetGoldText();
      spookyOff = 1;
    }
  }
  // Update is called once per frame
  void Update() {
    PlayerPrefs.SetInt("spookysIjungtiPref", spookyOff);

  }

  void SetGoldText() {
    goldText.text = GoldScript.gold.ToString();
    goldTextEnd.text = GoldScript.gold.ToString();
  }
}
