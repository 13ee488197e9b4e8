/*
 * Button for stage 2 on the active map. It hides itself while that map's unlocked count is below
 * 1, and its Changer writes 2 to the matching map script's static level. The counts come from the
 * map scripts' static copies of PlayerPrefs l1, l2, l5 and l7, refreshed in their Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level2 : MonoBehaviour 
{
    public GameObject m1, m2, m3, m4, m5, m6, m7, m8, resetI;
	

	/// <summary>
	/// Start reads the static counts as they stand before this frame's map Updates. A value still
	/// at its default of 0 hides the button.
	/// </summary>
	void Start () 
	{
		if (DefLevel.dnr<1 && m1.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (DesLevel.denr<1 && m2.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (SpaLevel.spanr<1 && m3.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (WinLevel.winnr<1 && m4.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (IslLevel.islnr<1 && m5.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (SwaLevel.swanr<1 && m6.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (HeaLevel.heanr<1 && m7.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (SpoLevel.sponr<1 && m8.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The check repeats each frame. Once this object is inactive its Update stops, so only outside
	/// code can show the button again.
	/// </summary>
	void Update () 
	{
		if (DefLevel.dnr<1 && m1.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (DesLevel.denr<1 && m2.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (SpaLevel.spanr<1 && m3.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (WinLevel.winnr<1 && m4.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (IslLevel.islnr<1 && m5.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		
		if (SwaLevel.swanr<1 && m6.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (HeaLevel.heanr<1 && m7.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (SpoLevel.sponr<1 && m8.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Sets stage 2 for every active marker and activates resetI. The map script then saves level
	/// to PlayerPrefs on its next Update.
	/// </summary>
	public void Changer()
	{		
		if (m1.activeInHierarchy)
		{
			DefLevel.level = 2;
			resetI.SetActive(true);
		}
		if (m2.activeInHierarchy)
		{
			DesLevel.level = 2;
			resetI.SetActive(true);
		}
		if (m3.activeInHierarchy)
		{
			SpaLevel.level = 2;
			resetI.SetActive(true);
		}
		if (m4.activeInHierarchy)
		{
			WinLevel.level = 2;
			resetI.SetActive(true);
		}
		if (m5.activeInHierarchy)
		{
			IslLevel.level = 2;
			resetI.SetActive(true);
		}
		if (m6.activeInHierarchy)
		{
			SwaLevel.level = 2;
			resetI.SetActive(true);
		}
		if (m7.activeInHierarchy)
		{
			HeaLevel.level = 2;
			resetI.SetActive(true);
		}
		if (m8.activeInHierarchy)
		{
			SpoLevel.level = 2;
			resetI.SetActive(true);
		}
	}
}
