/*
 * Shows a Unity Ads video on request and pauses game time until it closes. A completed view adds
 * 20 gold, sets PagrValdymas.timer to 300, hides the ADS object and reveals DesimtTask. When no ad
 * is ready, it shows the NoInternet object instead.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour
{
    
    [SerializeField] string gameID = "YOUR_GAME_ID";
    public Text goldText;
    private GameObject ads;
    private GameObject desimtT;
    private GameObject noInt;
   
    /// <summary>
    /// GameObject.Find sees only active objects, so DesimtTask and NoInternet are looked up first
    /// and hidden afterwards.
    /// </summary>
    void Start()
    {
        ads = GameObject.Find("ADS");
        desimtT = GameObject.Find("DesimtTask");
        noInt = GameObject.Find("NoInternet");
        desimtT.SetActive(false);
        noInt.SetActive(false);
    }

    void Awake()
    {
        // The second argument turns on test mode.
        Advertisement.Initialize(gameID, true);
    }

    public void ShowAd(string zone = "")
    {
        // An empty zone becomes null, so the default placement is used.
        if (zone == "")
        {
            zone = null;
        }

        var options = new ShowOptions {resultCallback = AdCallbackhandler };

        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
            StartCoroutine(WaitForAd());
        }
        else 
        {
            noInt.SetActive(true);
        }
    }

    void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding");
                PagrValdymas.timer = 300;
                ads.SetActive(false);
                GoldScript.gold += 20;
                desimtT.SetActive(true);
                SetGoldText();
                break;
            
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped. U nab");
                break;
            
            case ShowResult.Failed:
                Debug.Log("Wat?");
                break;
        }
    }

    IEnumerator WaitForAd()
    {
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;
        // Waits one frame before polling so that Advertisement.isShowing can turn true; the saved
        // time scale comes back once it is false.
        yield return null;

        while (Advertisement.isShowing)
        {
            yield return null;
        } 

        Time.timeScale = currentTimeScale;
    }
    
    void SetGoldText()
    {
        goldText.text = GoldScript.gold.ToString();
    }
}
