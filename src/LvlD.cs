/*
 * Closes the stage view and returns to the map. LevelDisable activates mapCh at once, then after
 * 0.35 seconds a coroutine hides all stage objects and LevelNr and shows the map, Vidinis
 * renderers and LvlE. It also clears Score.lvlc and saves lvlPref as 1 so LvlE's Start keeps the
 * map open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LvlD : MonoBehaviour
{

	public GameObject off, mapB, lvl1, lvl2, lvl3, lvl4, lvl5, lvl6, lvl7, lvl8; 
	public Renderer vidinisS;
	Renderer vidinis;
	GameObject lvlNr, lvlE;
	public GameObject mapCh;
	GameObject dLight;
	
	/// <summary>
	/// These are found in Awake because GameObject.Find skips inactive objects, and LvlE.Start may
	/// deactivate LvlE before this object's Start.
	/// </summary>
	void Awake ()
    {
        dLight = GameObject.Find("Light");
        lvlE = GameObject.Find("LvlE");
    }
	
    
    void Start()
    {
		lvlNr = GameObject.Find("LevelNr");
		vidinis = GameObject.Find("Vidinis").GetComponent<Renderer>();
    }
	

    public void LevelDisable()
    {
        StartCoroutine (MyCoroutine());
		mapCh.SetActive(true);
    }

    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(0.35f);
        off.SetActive(true);
		// A Score.lvlc of 0 means no stage is active.
		Score.lvlc = 0;
        vidinis.enabled = true;
        vidinisS.enabled = true;
        lvlE.SetActive(true);
        lvl1.SetActive(false);
		lvl2.SetActive(false);
		lvl3.SetActive(false);
		lvl4.SetActive(false);
		lvl5.SetActive(false);
		lvl6.SetActive(false);
		lvl7.SetActive(false);
		lvl8.SetActive(false);
		lvlNr.SetActive(false);
		// This re-enables the Light that a third stage can switch off.
		dLight.SetActive(true);
		mapB.SetActive(true);
		LvlE.lvlPref = 1;
		PlayerPrefs.SetInt("lvlPref", LvlE.lvlPref);
		// Deactivating is the last step; it stops this object's coroutines, so nothing after it
		// would run.
		gameObject.SetActive(false);
    }
	

}
