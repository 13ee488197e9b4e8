/*
 * Keeps one of six skin objects visible according to the shared static skin number, which other
 * scripts such as SpookySkin change. Start restores the number from PlayerPrefs, finds the six
 * objects and hides all but the default one. Each Update then saves the number back and shows only
 * the matching object.
 */
using UnityEngine;

public class SkinPasirinkimas : MonoBehaviour {

  GameObject defSkin;
  GameObject beaSkin;
  GameObject astSkin;
  GameObject angSkin;
  GameObject rocSkin;
  GameObject spoSkin;
  /// <summary>
  /// The expected range is 1 to 6; any other value, including 0 when no preference was saved,
  /// matches no branch in Update, so whatever was last shown stays visible.
  /// </summary>
  public static int skin;
  // Start is called before the first frame update

  void Start() {
    PlayerPrefs.GetInt("skinPref");
    skin = PlayerPrefs.GetInt("skinPref");
    // GameObject.Find returns only active objects, so all six must be active when Start runs.
    defSkin = GameObject.Find("defaultss");
    beaSkin = GameObject.Find("beachss");
    astSkin = GameObject.Find("astronautss");
    angSkin = GameObject.Find("angelss");
    rocSkin = GameObject.Find("rockerss");
    spoSkin = GameObject.Find("spookyss");

    beaSkin.SetActive(false);
    astSkin.SetActive(false);
    angSkin.SetActive(false);
    rocSkin.SetActive(false);
    spoSkin.SetActive(false);
  }

  // Update is called once per frame
  void Update() {
    // This is saved every frame, so a value set by another script persists without its own save
    // call.
    PlayerPrefs.SetInt("skinPref", skin);

    if (skin == 1) {
      defSkin.SetActive(true);
      beaSkin.SetActive(false);
      astSkin.SetActive(false);
      angSkin.SetActive(false);
      rocSkin.SetActive(false);
      spoSkin.SetActive(false);
    }

    if (skin == 2) {
      defSkin.SetActive(false);
      beaSkin.SetActive(true);
      astSkin.SetActive(false);
      angSkin.SetActive(false);
      rocSkin.SetActive(false);
      spoSkin.SetActive(false);
    }
    if (skin == 3) {
      defSkin.SetActive(false);
      beaSkin.SetActive(false);
      astSkin.SetActive(true);
      angSkin.SetActive(false);
      rocSkin.SetActive(false);
      spoSkin.SetActive(false);
    }
    if (skin == 4) {
      defSkin.SetActive(false);
      beaSkin.SetActive(false);
      astSkin.SetActive(false);
      angSkin.SetActive(true);
      rocSkin.SetActive(false);
      spoSkin.SetActive(false);
    }
    if (skin == 5) {
      defSkin.SetActive(false);
      beaSkin.SetActive(false);
      astSkin.SetActive(false);
      angSkin.SetActive(false);
      rocSkin.SetActive(true);
      spoSkin.SetActive(false);
    }
    if (skin == 6) {
      defSkin.SetActive(false);
      beaSkin.SetActive(false);
      astSkin.SetActive(false);
      angSkin.SetActive(false);
      rocSkin.SetActive(false);
      spoSkin.SetActive(true);
    }
  }
}
