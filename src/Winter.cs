/*
 * Shows mapCh at once and sets MapPasirinkimas.map to 4 after a 0.35-second coroutine delay.
 */
using System.Collections;
using UnityEngine;

public class Winter : MonoBehaviour
{
    public GameObject mapCh;
    public void WintertM()
    {
        StartCoroutine(MyCoroutine());
        mapCh.SetActive(true);
    }

    IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(0.35f);
        MapPasirinkimas.map = 4;
    }
}
