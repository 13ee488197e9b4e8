/*
 * Each frame eases the object's y scale toward 0.1 and its y position toward 0.47, flattening it
 * while keeping x and z.
 */
using UnityEngine;

public class PlayerCollide : MonoBehaviour 
{
    public float speed;

    void Update () 
	{

		// Moves a fraction speed*deltaTime of the remaining gap, e.g. speed 5 at 60 fps ≈ 0.083,
		// so it approaches the target without exactly reaching it.
		transform.localScale = Vector3.Lerp (transform.localScale, 
            new Vector3(transform.localScale.x, 0.1f, transform.localScale.z), speed * Time.deltaTime);

        transform.position = Vector3.Lerp (transform.position, 
            new Vector3(transform.position.x, 0.47f, transform.position.z), speed * Time.deltaTime);

			
	}
}
