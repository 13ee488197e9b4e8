/*
 * Activates mapCh at once and, after a 0.35 second coroutine wait, sets MapPasirinkimas.map to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Default : MonoBehaviour
{
    public GameObject mapCh;
    public void DefaultM()
    {
        StartCoroutine(MyCoroutine());
        mapCh.SetActive(true);
    }
    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(.35f);
        MapPasirinkimas.map = 1;
    }
}
