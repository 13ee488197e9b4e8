using UnityEngine;

/// <summary>
/// Off until a spider takes the player (Spider.PlayerUp); then takes movement away, so the hop lerp
/// no longer holds the player on its tile, and lifts the player toward y = 15 as the spider rises.
/// </summary>
public class PlayerUp : MonoBehaviour
{
    private float speed;

    void Start()
    {
        GetComponent<JudejimasMobile>().enabled = false;
    }

    void Update()
    {
        transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, 15f, transform.position.z), speed += 0.006f);
    }
}
