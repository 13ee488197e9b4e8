/*
 * SwampM shows mapCh and sets MapPasirinkimas.map to 6 after 0.35 seconds. The Swamp button is
 * enabled once SwampPirkti.swOff is 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Swamp : MonoBehaviour
{
    public GameObject mapCh;
    private Button pirkti;
    private void Awake()
    {
        pirkti = GameObject.Find("Swamp").GetComponent<Button>();
        if (SwampPirkti.swOff == 1)
        {
            pirkti.enabled = true;
        }
    }
    public void SwampM()
    {
        StartCoroutine(MyCoroutine());
        mapCh.SetActive(true);
    }

    void Update()
    {
        // Checking every frame lets a purchase made in SwampPirkti enable the button without a
        // direct call.
        if (SwampPirkti.swOff == 1)
        {
            pirkti.enabled = true;
        }
    }

    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(0.35f);
        MapPasirinkimas.map = 6;
    }
}
