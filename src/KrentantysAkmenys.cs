/*
 * Instantiates targetPirmas and targetAntras at height 15 above grid cells on repeating timers,
 * plus one drop aimed near target. It also places and removes a gold object periodically. Each
 * drop near target adds one to the shared count shown in two texts. At counts 5, 10, 15 and 20,
 * all fourteen drop timers are cancelled and spawn is set back to 1, which makes Update reschedule
 * them 0.5 s faster.
 */
using UnityEngine;
using UnityEngine.UI;

public class KrentantysAkmenys : MonoBehaviour
{
    public GameObject targetPirmas;
    public GameObject targetAntras;
    public GameObject gold;
    public GameObject target;
    public Text countText;
    public Text countTextEnd;

    /// <summary>
    /// Static, so every KrentantysAkmenys instance shares it, and each Start resets it to 0.
    /// </summary>
    public static int count;
    /// <summary>
    /// Repeat interval in seconds of every drop timer; Start overrides any serialized value with
    /// 3.690701.
    /// </summary>
    public float greitis;
    /// <summary>
    /// Acts as a flag: 1 asks Update to schedule the drop timers, 0 means they are scheduled. Start
    /// sets it to 1.
    /// </summary>
    public float spawn = 1.690701f;
    public float restart = 0f;

    void Start()
    {
        // Gold appears every 10 s from 10 s, and each removal runs 5 s after a spawn, so a single
        // gold lasts about 5 s.
        InvokeRepeating("SpawnGold", 10f, 10f);
        InvokeRepeating("DestroyGold", 15f, 10f);
        count = 0;
        SetCountText();
        spawn = 1f;
        restart = 1f;
        greitis = 3.690701f;
    }

    void Update()
    {
        // The timers are scheduled and spawn is cleared in the same frame, so they are added once
        // per request rather than every frame.
        if (spawn == 1f)
        {
            InvokeRepeating("SpawnObjectPirmas", 2.5f, greitis);
            InvokeRepeating("SpawnObjectAntras", 2.2f, greitis);
            InvokeRepeating("SpawnObjectTrecias", 2.1f, greitis);
            InvokeRepeating("SpawnObjectKetvirtas", 2.4f, greitis);
            InvokeRepeating("SpawnObjectPenktas", 2.9f, greitis);
            InvokeRepeating("SpawnObjectSestas", 2.8f, greitis);
            InvokeRepeating("SpawnObjectSeptintas", 3f, greitis);
            InvokeRepeating("SpawnObjectAstuntas", 2.9f, greitis);
            InvokeRepeating("SpawnObjectDevintas", 2.3f, greitis);
            InvokeRepeating("SpawnObjectDesimtas", 2.7f, greitis);
            InvokeRepeating("SpawnObjectVenuoliktas", 3f, greitis);
            InvokeRepeating("SpawnObjectDvyliktas", 2.1f, greitis);
            InvokeRepeating("SpawnObjectTryliktas", 2.6f, greitis);
            InvokeRepeating("SpawnObjectSekti", 3.3f, greitis);
            spawn = 0f;
        }
    }
    /// <summary>
    /// Integer arguments select Random.Range's int overload with an exclusive maximum: Range(-2,
    /// -1) always gives -2, and Range(-2, 0) gives -2 or -1. Together the thirteen grid spawners
    /// cover every cell with x and z from -2 to 2.
    /// </summary>
    void SpawnObjectPirmas()
    {
        float x = Random.Range(-2, -1);
        float y = Random.Range(-2, 0);
        
        Instantiate(targetAntras, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectAntras()
    {
        float x = Random.Range(-1, 0);
        float y = Random.Range(-2, 0);
        
        Instantiate(targetAntras, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectTrecias()
    {
        float x = Random.Range(0, 1);
        float y = Random.Range(-2, 0);
        
        Instantiate(targetPirmas, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectKetvirtas()
    {
        float x = Random.Range(1, 2);
        float y = Random.Range(-2, 0);
        
        Instantiate(targetPirmas, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectPenktas()
    {
        float x = Random.Range(2, 3);
        float y = Random.Range(-2, 0);
        
        Instantiate(targetAntras, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectSestas()
    {
        float x = Random.Range(-2, -1);
        float y = Random.Range(1, 3);
        
        Instantiate(targetAntras, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectSeptintas()
    {
        float x = Random.Range(-1, 0);
        float y = Random.Range(1, 3);
        
        Instantiate(targetPirmas, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectAstuntas()
    {
        float x = Random.Range(0, 1);
        float y = Random.Range(1, 3);
        
        Instantiate(targetAntras, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectDevintas()
    {
        float x = Random.Range(1, 2);
        float y = Random.Range(1, 3);
        
        Instantiate(targetAntras, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectDesimtas()
    {
        float x = Random.Range(2, 3);
        float y = Random.Range(1, 3);
        
        Instantiate(targetPirmas, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectVenuoliktas()
    {
        float x = Random.Range(-2, 0);
        float y = Random.Range(0, 1);
        
        Instantiate(targetPirmas, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectDvyliktas()
    {
        float x = Random.Range(1, 3);
        float y = Random.Range(0, 1);
        
        Instantiate(targetAntras, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnObjectTryliktas()
    {
        float x = Random.Range(0, 1);
        float y = Random.Range(0, 1);
        
        Instantiate(targetAntras, new Vector3(x, 15f, y), Quaternion.identity);
    }
    
    void SpawnGold()
    {
        // Gold lands on a random cell with x and z from -2 to 2, at height 0.6.
        float x = Random.Range(-2, 3);
        float y = Random.Range(-2, 3);
        
        Instantiate(gold, new Vector3(x, 0.6f, y), Quaternion.identity);
    }
    /// <summary>
    /// Drops two units back on x and z from target's position, rounded. Example: target at (3.4, 0,
    /// 1.6) gives (1, 15, 0).
    /// </summary>
    public void SpawnObjectSekti()
    {
        Instantiate(targetAntras, new Vector3(Mathf.Round(target.transform.position.x - 2), 15f, Mathf.Round(target.transform.position.z - 2)), Quaternion.identity);
        count += 1;
        SetCountText();

        // Each wave ends after five of these drops. greitis goes 3.690701, 3.190701, 2.690701,
        // 2.190701 and ends at 1.690701 after count 20; later counts keep that speed.
        if (count == 5 || count == 10 || count == 15 || count == 20)
        {
            CancelInvoke("SpawnObjectPirmas");
            CancelInvoke("SpawnObjectAntras");
            CancelInvoke("SpawnObjectTrecias");
            CancelInvoke("SpawnObjectKetvirtas");
            CancelInvoke("SpawnObjectPenktas");
            CancelInvoke("SpawnObjectSestas");
            CancelInvoke("SpawnObjectSeptintas");
            CancelInvoke("SpawnObjectAstuntas");
            CancelInvoke("SpawnObjectDevintas");
            CancelInvoke("SpawnObjectDesimtas");
            CancelInvoke("SpawnObjectVenuoliktas");
            CancelInvoke("SpawnObjectDvyliktas");
            CancelInvoke("SpawnObjectDvyliktas");
            CancelInvoke("SpawnObjectTryliktas");
            CancelInvoke("SpawnObjectSekti");

            // The next Update reschedules all timers with the shorter interval, and their first
            // delays start over.
            greitis -= 0.5f;
            restart = 0f;
            spawn = 1f;
        }
    }
    
    void SetCountText()
    {
        countText.text = count.ToString();
        countTextEnd.text = count.ToString();
    }

    private void DestroyGold()
    {
        // GameObject.Find returns a single active object with this name, so each call removes at
        // most one gold.
        Destroy(GameObject.Find("Gold(Clone)"));
    }
}
