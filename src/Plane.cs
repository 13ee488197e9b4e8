/*
 * Drop switches the animator on, and Destroy removes the assigned plane object.
 */
using UnityEngine;

public class Plane : MonoBehaviour
{
    public Animator anim;
    public GameObject plane;
    private void Drop()
    {
        anim.enabled = true;
    }
    private void Destroy()
    {
        Destroy(plane);
    }
}
