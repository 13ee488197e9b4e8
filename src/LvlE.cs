/*
 * Opens the stage view and restores it on load. Start reads lvlPref, where 0 or a missing key
 * means stage view. It first hides everything, then, for 0, shows LvlD, the stage objects and
 * LevelNr and hides the map button and itself. LevelEnable does the same after 0.35 seconds and
 * saves lvlPref as 0. LvlD sets it back to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LvlE : MonoBehaviour
{

	public GameObject mapB, lvl1, lvl2, lvl3, lvl4, lvl5, lvl6, lvl7, lvl8; 
	GameObject lvlNr, lvlD;
	public GameObject mapCh;
	/// <summary>
	/// Shared with LvlD: 1 means map view and 0 means stage view.
	/// </summary>
	public static int lvlPref;
	
    
    void Start()
    {
		PlayerPrefs.GetInt("lvlPref");
		lvlPref=PlayerPrefs.GetInt("lvlPref");

		// LvlD and LevelNr are looked up before they are deactivated, since GameObject.Find cannot
		// see inactive objects.
		lvlD = GameObject.Find("LvlD");
		lvlNr = GameObject.Find("LevelNr");
		lvlD.SetActive(false);
		lvl1.SetActive(false);
		lvl2.SetActive(false);
		lvl3.SetActive(false);
		lvl4.SetActive(false);
		lvl5.SetActive(false);
		lvl6.SetActive(false);
		lvl7.SetActive(false);
		lvl8.SetActive(false);
		lvlNr.SetActive(false);
		mapB.SetActive(true);
		
		// For example, a fresh install has no lvlPref key, reads 0, and opens straight into the
		// stage view.
		if (lvlPref == 0) 
		{
			lvlD.SetActive(true);
			lvl1.SetActive(true);
			lvl2.SetActive(true);
			lvl3.SetActive(true);
			lvl4.SetActive(true);
			lvl5.SetActive(true);
			lvl6.SetActive(true);
			lvl7.SetActive(true);
			lvl8.SetActive(true);
			lvlNr.SetActive(true);
			gameObject.SetActive(false);
			mapB.SetActive(false);
		}
    }
	

    /// <summary>
    /// mapCh is shown immediately, while the stage objects appear after the coroutine's delay.
    /// </summary>
    public void LevelEnable()
    {
        StartCoroutine (MyCoroutine());
		mapCh.SetActive(true);
    }

    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(0.35f);
        lvlD.SetActive(true);
        lvl1.SetActive(true);
        lvl2.SetActive(true);
		lvl3.SetActive(true);
		lvl4.SetActive(true);
		lvl5.SetActive(true);
		lvl6.SetActive(true);
		lvl7.SetActive(true);
		lvl8.SetActive(true);
		lvlNr.SetActive(true);
		mapB.SetActive(false);
		lvlPref = 0;
		PlayerPrefs.SetInt("lvlPref", lvlPref);
		// Hiding this object ends the coroutine, so saving lvlPref has to come before it.
		gameObject.SetActive(false);
    }
	

}
