/*
 * A button handler that selects skin 6 and shows the ResetI object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpookySkin : MonoBehaviour {

  GameObject resetI;
  void Awake() {
    resetI = GameObject.Find("ResetI");
  }

  public void spookyB() {
    SkinPasirinkimas.skin = 6;
    resetI.SetActive(true);
  }
}
