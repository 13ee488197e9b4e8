/*
 * Button handler that closes a panel. It re-enables the Player's JudejimasMobile and the Žaidėjas
 * AnimatorControl, shows the txt Text, and hides off and this object.
 */
using UnityEngine;

public class ExitLevl : MonoBehaviour {

	public GameObject off, txt;
	
	Behaviour move, anim;
	
	
	/// <summary>
	/// Components are looked up by object name, so Player and Žaidėjas must exist when Start runs.
	/// </summary>
	void Start () 
	{
		move = GameObject.Find("Player").GetComponent<JudejimasMobile>();
		anim = GameObject.Find("Žaidėjas").GetComponent<AnimatorControl>();

	}
	public void Changer()
	{
		move.enabled=true;
		anim.enabled=true;
		txt.GetComponent<UnityEngine.UI.Text>().enabled=true;
		off.SetActive(false);
		gameObject.SetActive(false);
	}
}
