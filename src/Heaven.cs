/*
 * Shows mapCh at once and sets MapPasirinkimas.map to 7 after a 0.35-second coroutine delay.
 */
using System.Collections;
using UnityEngine;

public class Heaven : MonoBehaviour
{
    public GameObject mapCh;
    public void HeavenM()
    {
        StartCoroutine(MyCoroutine());
        mapCh.SetActive(true);
    }

    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(0.35f);
        MapPasirinkimas.map = 7;
    }
}
