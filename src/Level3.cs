/*
 * Button for stage 3 on the active map. Each frame it hides itself when that map's unlocked count,
 * from the map scripts' static mirrors, is below 2. Its Changer writes 3 to the matching map's
 * static level.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level3 : MonoBehaviour 
{
   public GameObject m1, m2, m3, m4, m5, m6, m7, m8, resetI;
	
	
	/// <summary>
	/// A count of 2 means stage 2 was cleared. For example, dnr of 1 with m1 active hides this
	/// button.
	/// </summary>
	void Update () 
	{
		if (DefLevel.dnr<2 && m1.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (DesLevel.denr<2 && m2.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (SpaLevel.spanr<2 && m3.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (WinLevel.winnr<2 && m4.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (IslLevel.islnr<2 && m5.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (SwaLevel.swanr<2 && m6.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (HeaLevel.heanr<2 && m7.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
		
		if (SpoLevel.sponr<2 && m8.activeInHierarchy)
		{
			gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Sets stage 3 for each active marker and activates resetI. The map script persists the value
	/// on its next Update.
	/// </summary>
	public void Changer()
	{		
		if (m1.activeInHierarchy)
		{
			DefLevel.level = 3;
			resetI.SetActive(true);
		}
		if (m2.activeInHierarchy)
		{
			DesLevel.level = 3;
			resetI.SetActive(true);
		}
		if (m3.activeInHierarchy)
		{
			SpaLevel.level = 3;
			resetI.SetActive(true);
		}
		if (m4.activeInHierarchy)
		{
			WinLevel.level = 3;
			resetI.SetActive(true);
		}
		if (m5.activeInHierarchy)
		{
			IslLevel.level = 3;
			resetI.SetActive(true);
		}
		if (m6.activeInHierarchy)
		{
			SwaLevel.level = 3;
			resetI.SetActive(true);
		}
		if (m7.activeInHierarchy)
		{
			HeaLevel.level = 3;
			resetI.SetActive(true);
		}
		if (m8.activeInHierarchy)
		{
			SpoLevel.level = 3;
			resetI.SetActive(true);
		}
	}
}
