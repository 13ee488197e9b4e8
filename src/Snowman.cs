/*
 * End stops the first animator and switches on the UFO behaviour and the second animator.
 */
using UnityEngine;

public class Snowman : MonoBehaviour
{
    public Animator anim;
    public Animator anims;
    public Behaviour UFO;
    private void End()
    {
        anim.enabled = false;
        UFO.enabled = true;
        anims.enabled = true;
    }
}
