/*
 * Drives the player model's animation and facing. Each frame it copies the mover's justJump flag
 * into the Animator's Jump bool and turns the model toward the direction of a step. Direction
 * buttons rotate it only while JudejimasMobile reports a hop in progress, whereas quick swipes
 * rotate it regardless, using the same 50-pixel and 0.5-second thresholds as the mover.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimatorControl : MonoBehaviour
{
    /// <summary>
    /// Start time and position of the most recent touch; with several fingers, each Began
    /// overwrites them.
    /// </summary>
    private float fingerStartTime = 0f;
    private Vector2 fingerStartPos = Vector2.zero;

    private bool isSwipe = false;
    private float minSwipeDist = 50.0f;
    private float maxSwipeTime = 0.5f;
    
    Animator anim;
    public GameObject thePlayer;

    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
    }

    void Update()
    {
        // Fetched every frame from thePlayer, which must carry a JudejimasMobile component.
        JudejimasMobile move = thePlayer.GetComponent<JudejimasMobile>();

        if (move.justJump)
        {
            anim.SetBool("Jump", true);
        }
        else
        {
            anim.SetBool("Jump", false);
        }
        
        // Facing per direction around Y: left 90°, right -90°, down 0°, up 180°; swipes below use
        // the same angles.
        if (Input.GetButtonDown("left") && move.justJump)
        {
            gameObject.transform.rotation = Quaternion.Euler(0, 90, 0);
        }
        
        if (Input.GetButtonDown("right") && move.justJump)
        {
            gameObject.transform.rotation = Quaternion.Euler(0, -90, 0);
        }
        
        if (Input.GetButtonDown("down") && move.justJump)
        {
            gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        
        if (Input.GetButtonDown("up") && move.justJump)
        {
            gameObject.transform.rotation = Quaternion.Euler(0, 180, 0);
        }
        
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                switch (touch.phase)
                {
                    case TouchPhase.Began:
                        isSwipe = true;
                        fingerStartTime = Time.time;
                        fingerStartPos = touch.position;
                        break;

                    case TouchPhase.Canceled:
                        isSwipe = false;
                        break;

                    case TouchPhase.Ended:
                        float gestureTime = Time.time - fingerStartTime;
                        float gestureDist = (touch.position - fingerStartPos).magnitude;

                        // A swipe counts only if it ended within 0.5 s of the last Began and
                        // travelled more than 50 pixels. Example: (100,100) to (40,120) in 0.3 s
                        // gives a distance of about 63, so it qualifies.
                        if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist)
                        {
                            Vector2 direction = touch.position - fingerStartPos;
                            Vector2 swipeType = Vector2.zero;

                            // The larger component picks the axis, and a tie goes to the vertical
                            // branch. Example: direction (-60,20) gives swipeType (-1,0) and a 90°
                            // turn.
                            if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
                            {
                                swipeType = Vector2.right * Mathf.Sign(direction.x);
                            }
                            else
                            {
                                swipeType = Vector2.up * Mathf.Sign(direction.y);
                            }

                            if (swipeType.x < 0)
                            {
                                gameObject.transform.rotation = Quaternion.Euler(0, 90, 0);
                            }
                            
                            if (swipeType.x > 0)
                            {
                                gameObject.transform.rotation = Quaternion.Euler(0, -90, 0);
                            }
                            
                            if (swipeType.y < 0)
                            {
                                gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
                            }

                            if (swipeType.y > 0)
                            {
                                gameObject.transform.rotation = Quaternion.Euler(0, 180, 0);
                            }
                        }
                        
                        break;
                }
            }
        }
    }
}
