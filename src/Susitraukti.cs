/*
 * Each frame eases the object's y position toward -0.23, leaving x and z unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Susitraukti : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        // The fraction is just deltaTime, about 1/60 of the remaining distance per frame at 60
        // fps.
        transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3 (gameObject.transform.position.x, -0.23f, gameObject.transform.position.z), Time.deltaTime);
    }


}
