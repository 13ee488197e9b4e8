/*
 * Button handler that chooses stage 1 on whichever map marker, m1 to m8, is active. It writes 1 to
 * that map script's static level and activates resetI.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level1 : MonoBehaviour 
{
    public GameObject m1, m2, m3, m4, m5, m6, m7, m8, resetI;
	
	/// <summary>
	/// The map script saves this value on its next Update and copies it into lvltxt on its next
	/// Start. If several markers are active, each matching map is set.
	/// </summary>
	public void Changer()
	{
		if (m1.activeInHierarchy)
		{			
			DefLevel.level = 1;
			resetI.SetActive(true);
		}
		if (m2.activeInHierarchy)
		{			
			DesLevel.level = 1;
			resetI.SetActive(true);
		}
		if (m3.activeInHierarchy)
		{			
			SpaLevel.level = 1;
			resetI.SetActive(true);
		}
		if (m4.activeInHierarchy)
		{			
			WinLevel.level = 1;
			resetI.SetActive(true);
		}
		if (m5.activeInHierarchy)
		{			
			IslLevel.level = 1;
			resetI.SetActive(true);
		}
		if (m6.activeInHierarchy)
		{			
			SwaLevel.level = 1;
			resetI.SetActive(true);
		}
		if (m7.activeInHierarchy)
		{			
			HeaLevel.level = 1;
			resetI.SetActive(true);
		}
		if (m8.activeInHierarchy)
		{			
			SpoLevel.level = 1;
			resetI.SetActive(true);
		}
	}
}
