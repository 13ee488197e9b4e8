/*
 * Keeps one of eight map objects active according to the shared static map number, and saves that
 * number in PlayerPrefs under mapPref. Start finds the maps and the directional light, hides every
 * map except DefaultM and loads the saved number. Update then runs each frame. It stores map and,
 * for values 1 to 8, shows the matching map, hides the other seven, turns the light on or off and
 * copies map into level. Other scripts change the map simply by assigning map.
 */
using UnityEngine;

public class MapPasirinkimas : MonoBehaviour
{ 
    private GameObject swaMap;
    private GameObject islMap;
    private GameObject heaMap;
    private GameObject winMap;
    private GameObject defMap;
    private GameObject desMap;
    private GameObject spaceMap;
    private GameObject spoMap;
    private GameObject dLight;
    /// <summary>
    /// The values 1 to 8 select Default, Desert, Space, Winter, Island, Swamp, Heaven and Spooky,
    /// in the order of the branches in Update.
    /// </summary>
    public static int map;
    /// <summary>
    /// Set equal to map whenever map is between 1 and 8. Otherwise it keeps its previous value.
    /// </summary>
    public static int level;

    private void Start()
    {
        swaMap = GameObject.Find("SwampM");
        islMap = GameObject.Find("IslandM");
        heaMap = GameObject.Find("HeavenM");
        winMap = GameObject.Find("WinterM");
        defMap = GameObject.Find("DefaultM");
        desMap = GameObject.Find("DesertM");
        spaceMap = GameObject.Find("SpaceM");
        spoMap = GameObject.Find("SpookyM");
        dLight = GameObject.Find("DirectionalLight");

        // DefaultM is left active, so it stays shown until Update applies a saved value.
        desMap.SetActive(false);
        spaceMap.SetActive(false);
        winMap.SetActive(false);
        islMap.SetActive(false);
        swaMap.SetActive(false);
        heaMap.SetActive(false);
        spoMap.SetActive(false);

        PlayerPrefs.GetInt("mapPref");
        // A missing key reads as 0. That value matches no branch in Update, so DefaultM stays
        // shown and level is not updated.
        map = PlayerPrefs.GetInt("mapPref");
    }

    void Update()
    {
        // Because the save happens before the branches, any value, even one outside 1 to 8, is
        // written back every frame.
        PlayerPrefs.SetInt("mapPref", map);
        // The branches are separate ifs, but map holds a single value, so at most one runs per
        // frame. For example, map 3 shows SpaceM and switches the light off; maps 5 and 7 also
        // switch it off.
        if (map == 1)
        {
            defMap.SetActive(true);
            desMap.SetActive(false);
            spaceMap.SetActive(false);
            winMap.SetActive(false);
            islMap.SetActive(false);
            swaMap.SetActive(false);
            heaMap.SetActive(false);
            spoMap.SetActive(false);
            dLight.SetActive(true);
            level = 1;
        }
        if (map == 2)
        {
            defMap.SetActive(false);
            desMap.SetActive(true);
            spaceMap.SetActive(false);
            winMap.SetActive(false);
            islMap.SetActive(false);
            swaMap.SetActive(false);
            heaMap.SetActive(false);
            spoMap.SetActive(false);
            dLight.SetActive(true);
            level = 2;
        }
        if (map == 3)
        {
            defMap.SetActive(false);
            desMap.SetActive(false);
            spaceMap.SetActive(true);
            winMap.SetActive(false);
            islMap.SetActive(false);
            swaMap.SetActive(false);
            heaMap.SetActive(false);
            spoMap.SetActive(false);
            dLight.SetActive(false);
            level = 3;
        }
        if (map == 4)
        {
            defMap.SetActive(false);
            desMap.SetActive(false);
            spaceMap.SetActive(false);
            winMap.SetActive(true);
            islMap.SetActive(false);
            swaMap.SetActive(false);
            heaMap.SetActive(false);
            spoMap.SetActive(false);
            dLight.SetActive(true);
            level = 4;
        }
        if (map == 5)
        {
            defMap.SetActive(false);
            desMap.SetActive(false);
            spaceMap.SetActive(false);
            winMap.SetActive(false);
            islMap.SetActive(true);
            swaMap.SetActive(false);
            heaMap.SetActive(false);
            spoMap.SetActive(false);
            dLight.SetActive(false);
            level = 5;
        }
        if (map == 6)
        {
            defMap.SetActive(false);
            desMap.SetActive(false);
            spaceMap.SetActive(false);
            winMap.SetActive(false);
            islMap.SetActive(false);
            swaMap.SetActive(true);
            heaMap.SetActive(false);
            spoMap.SetActive(false);
            dLight.SetActive(true);
            level = 6;
        }
        if (map == 7)
        {
            defMap.SetActive(false);
            desMap.SetActive(false);
            spaceMap.SetActive(false);
            winMap.SetActive(false);
            islMap.SetActive(false);
            swaMap.SetActive(false);
            heaMap.SetActive(true);
            spoMap.SetActive(false);
            dLight.SetActive(false);
            level = 7;
        }
        if (map == 8)
        {
            defMap.SetActive(false);
            desMap.SetActive(false);
            spaceMap.SetActive(false);
            winMap.SetActive(false);
            islMap.SetActive(false);
            swaMap.SetActive(false);
            heaMap.SetActive(false);
            spoMap.SetActive(true);
            dLight.SetActive(true);
            level = 8;
        }
    }
}
