/*
 * Moves the player one cell at a time on a grid whose x and z run from 0 to 4, driven by swipes or
 * the up/down/left/right buttons. A step is taken only when the player stands exactly on endPos.
 * The neighbouring cell then becomes the new endPos unless a trigger flag or the board edge vetoes
 * it, and the move is eased over several frames by repeated Vector3.Lerp. Accepted input also
 * enables every hazard component and animator gathered in Awake and Start, hides the pointer and
 * disables the LevelNr button.
 */
using System.Runtime.Versioning;
using UnityEngine;
using UnityEngine.UI;

public class JudejimasMobile : MonoBehaviour
{
    /// <summary>
    /// Start of the most recent touch; a swipe needs under 0.5 s and over 50 pixels between Began
    /// and Ended.
    /// </summary>
    private Vector2 fingerStartPos = Vector2.zero;
    private float fingerStartTime = 0f;

    private bool isSwipe = false;
    private float minSwipeDist = 50.0f;
    private float maxSwipeTime = 0.5f;
    
    /// <summary>
    /// Interpolation ratio of the current hop. It starts at 1 so the first input may begin a hop,
    /// and a new hop is allowed only while it equals 1.
    /// </summary>
    private float perc = 1f;
    /// <summary>
    /// lerpTime is 1 for a hop started by a swipe and 2.5 for one started by a button;
    /// currentLerpTime counts up from 0.
    /// </summary>
    private float lerpTime;
    private float currentLerpTime;

    /// <summary>
    /// The cell the player is heading to. Its serialized value is the cell the first step is
    /// measured from, so the player must start exactly there or no step is accepted.
    /// </summary>
    public Vector3 startPos;
    public Vector3 endPos = new Vector3(2f, 0f, 2f);
    private Button butt;

    /// <summary>
    /// Static and never reset here. Once true, the lerp passes run every frame; at rest they leave
    /// the player in place because start and end coincide.
    /// </summary>
    public static bool firstInput = false;
    /// <summary>
    /// True from the start of a hop until perc rounds to 1; AnimatorControl reads it.
    /// </summary>
    public bool justJump;

    private Behaviour akmenys;
    private Behaviour akmenysS;
    private Behaviour count;
    private Behaviour hScore;
    private GameObject pointer;

    public AudioClip bumb;
    private AudioSource source;

    /// <summary>
    /// Each flag is true while inside a trigger with the matching tag and vetoes one step: Lcol the
    /// left step, Rcol right, Dcol up, Ucol down.
    /// </summary>
    private bool Lcol;
    private bool Rcol;
    private bool Ucol;
    private bool Dcol;
    
    private GameObject SwampM;
    public Animator buttons;

    private Behaviour thunder;
    private Behaviour ast;
    private Behaviour bomb;
    private Behaviour ball;
    private Behaviour varveklis;
    private Behaviour hands;
    private Behaviour spider;
    private Behaviour plane; 
    private Behaviour cloud;
    public GameObject chicken;
    public GameObject UFO;
    private Animator blade;
    private Animator blade1;
    private Animator landDown;
    private Animator spike, cannon, gates, laser;
    private Animator snowman;

    /// <summary>
    /// Every lookup uses GameObject.Find, which sees only active objects, so each named object must
    /// be active when Awake runs or Awake throws.
    /// </summary>
    void Awake()
    {
        snowman = GameObject.Find("Snowman").GetComponent<Animator>();
        cloud = GameObject.Find("Lvl14").GetComponent<CouldLvl>();
        plane = GameObject.Find("Lvl4").GetComponent<PlaneLvl>();
        SwampM = GameObject.Find("SwampM");
        akmenysS = GameObject.Find("Level").GetComponent<KrentantysAkmenys>();
        blade = GameObject.Find("Blade").GetComponent<Animator>();
        blade1 = GameObject.Find("Blade1").GetComponent<Animator>();
        landDown = GameObject.Find("LandAnim").GetComponent<Animator>();
        spider = GameObject.Find("Lvl24").GetComponent<SpiderLvl>();
        hands = GameObject.Find("Lvl23").GetComponent<HandsLvl>();
        laser = GameObject.Find("Laser").GetComponent<Animator>();
        gates = GameObject.Find("GatesM").GetComponent<Animator>();
        bomb = GameObject.Find("Lvl18").GetComponent<BombaLvl>();
        cannon = GameObject.Find("Cannon").GetComponent<Animator>();
        spike = GameObject.Find("Spike").GetComponent<Animator>();
        thunder = GameObject.Find("Lvl3").GetComponent<Lighting>();
        ball = GameObject.Find("Lvl6").GetComponent<Ball>();
        ast = GameObject.Find("Lvl7").GetComponent<Asteroidlvl>();
        varveklis = GameObject.Find("Lvl10").GetComponent<VarveklisLvl>();
        butt = GameObject.Find("LevelNr").GetComponent<Button>();
    }

    void Start()
    {
        akmenys = GameObject.Find("Vidinis").GetComponent<KrentantysAkmenys>();
        source = GetComponent<AudioSource>();
        count = GameObject.Find("Count").GetComponent<Animator>();
        // The Count and scoreText animators stay off until the first accepted move.
        count.enabled = false;
        hScore = GameObject.Find("scoreText").GetComponent<Animator>();
        hScore.enabled = false;
        pointer = GameObject.Find("Point");
    }

    /// <summary>
    /// Sets the veto flag matching the entered trigger's tag; OnTriggerExit clears it.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Lcol")
        {
            Lcol = true;
        }
        if (col.gameObject.tag == "Rcol")
        {
            Rcol = true;
        }
        if (col.gameObject.tag == "Ucol")
        {
            Ucol = true;
        }
        if (col.gameObject.tag == "Dcol")
        {
            Dcol = true;
        }
    }

    public void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Lcol")
        {
            Lcol = false;
        }
        if (col.gameObject.tag == "Rcol")
        {
            Rcol = false;
        }        
        if (col.gameObject.tag == "Ucol")
        {
            Ucol = false;
        }
        if (col.gameObject.tag == "Dcol")
        {
            Dcol = false;
        }
    }

    void Update()
    {
        // A quick straight swipe becomes one grid step, in the same directions as the buttons:
        // left adds 1 to z, right subtracts 1, up adds 1 to x, down subtracts 1.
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

                        if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist)
                        {
                            Vector2 direction = touch.position - fingerStartPos;
                            Vector2 swipeType = Vector2.zero;

                            // Mathf.Sign returns 1 for 0, so swipeType is always a unit vector
                            // along one axis; a tie between |x| and |y| counts as vertical.
                            if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
                            {
                                swipeType = Vector2.right * Mathf.Sign(direction.x);
                            }
                            else
                            {
                                swipeType = Vector2.up * Mathf.Sign(direction.y);
                            }

                            if (swipeType.x != 0)
                            {
                                // A target is chosen only once the previous hop has landed exactly
                                // on endPos; Lcol then cancels the step by keeping endPos on the
                                // current cell.
                                if (swipeType.x < 0 && transform.position == endPos)
                                {
                                    endPos = new Vector3(transform.position.x, transform.position.y, transform.position.z + 1f);
                                    if (Lcol)
                                    {
                                        endPos = transform.position;
                                    }
                                }

                                // Edge stop on the z = 4 row (x from -1 to 4, y exactly 0): a left
                                // swipe keeps endPos where it is. Example: at (2,0,4) the step to
                                // (2,0,5) is undone.
                                for (int i = -1; i < 5; i++)
                                {
                                    if(transform.position == new Vector3(i, 0f, 4f) && swipeType.x < 0)
                                        endPos = transform.position;
                                }

                                if (swipeType.x > 0 && transform.position == endPos)
                                {
                                    endPos = new Vector3(transform.position.x, transform.position.y, transform.position.z - 1f);
                                    if (Rcol)
                                    {
                                        endPos = transform.position;
                                    }
                                }

                                // The same edge rule for a right swipe on the z = 0 row.
                                for (int i = -1; i < 5; i++)
                                {
                                    if(transform.position == new Vector3(i, 0f, 0f) && swipeType.x > 0)
                                        endPos = transform.position;
                                }
                            }
                            
                            if (swipeType.y != 0)
                            {
                                if (swipeType.y > 0 && transform.position == endPos)
                                {
                                    endPos = new Vector3(transform.position.x + 1f, transform.position.y, transform.position.z);
                                    if (Dcol)
                                    {
                                        endPos = transform.position;
                                    }
                                }

                                // An up swipe stops on the x = 4 column.
                                for (int i = -1; i < 5; i++)
                                {
                                    if(transform.position == new Vector3(4f, 0f, i) && swipeType.y > 0)
                                        endPos = transform.position;
                                }
                                
                                if (swipeType.y < 0 && transform.position == endPos)
                                {
                                    endPos = new Vector3(transform.position.x - 1f, transform.position.y, transform.position.z);
                                    if (Ucol)
                                    {
                                        endPos = transform.position;
                                    }
                                }

                                // A down swipe stops on the x = 0 column.
                                for (int i = -1; i < 5; i++)
                                {
                                    if(transform.position == new Vector3(0f, 0f, i) && swipeType.y < 0)
                                        endPos = transform.position;
                                }
                            }

                            // Because swipeType is never zero here, this runs for every accepted
                            // swipe, even one whose step was vetoed.
                            if (swipeType.x < 0 || swipeType.x > 0 || swipeType.y > 0 || swipeType.y < 0)
                            {
                                source.PlayOneShot(bumb, 1f);

                                // Only one spawner is enabled: the one on Level when SwampM is
                                // active in the hierarchy, otherwise the one on Vidinis.
                                if (SwampM.activeInHierarchy)
                                {
                                    akmenysS.enabled = true;
                                }
                                else
                                {
                                    akmenys.enabled = true;
                                }

                                buttons.enabled = true;
                                count.enabled = true;
                                hScore.enabled = true;
                                pointer.SetActive(false);
                                butt.enabled = false;
                                thunder.enabled = true;
                                ball.enabled = true;
                                ast.enabled = true;
                                UFO.SetActive(true);
                                varveklis.enabled = true;
                                spike.enabled = true;
                                cannon.enabled = true;
                                bomb.enabled = true;
                                gates.enabled = true;
                                laser.enabled = true;
                                hands.enabled = true;
                                spider.enabled = true;
                                blade.enabled = true;
                                blade1.enabled = true;
                                landDown.enabled = true;
                                chicken.SetActive(true);
                                plane.enabled = true;
                                cloud.enabled = true;
                                snowman.enabled = true;
                    
                                // Resetting the timer only when perc is 1 keeps a swipe during a
                                // hop from restarting its easing.
                                if (perc == 1f)
                                {
                                    lerpTime = 1f;
                                    currentLerpTime = 0;
                                    firstInput = true;
                                    justJump = true;
                                }
                            }
                            // Keeps startPos on the current position before the first lerp pass.
                            startPos = gameObject.transform.position;
                        }
                        break;
                }
            }
        }

        // First lerp pass. Each pass adds 5 × deltaTime to currentLerpTime and moves the player
        // with Vector3.Lerp, which clamps perc above 1 to endPos. A second identical pass below
        // doubles this per frame. At 50 fps a swipe hop (lerpTime 1) passes 0.8 after about 9
        // passes, and a button hop (lerpTime 2.5) after about 21.
        if (firstInput)
        {
            currentLerpTime += Time.deltaTime * 5;
            perc = currentLerpTime / lerpTime;
            gameObject.transform.position = Vector3.Lerp(startPos, endPos, perc);
            // Once the ratio exceeds 0.8, perc is forced to 1. This re-arms input and keeps
            // Mathf.Round from ever seeing values like 2. The next pass recomputes perc from
            // currentLerpTime, so the player still reaches endPos.
            if (perc > 0.8)
            {
                perc = 1f;
            }

            // Mathf.Round(0.5) is 0, so justJump drops once perc passes 0.5. Example: a swipe hop
            // at 50 fps reads 0.6 on its sixth pass.
            if (Mathf.Round(perc) == 1f)
            {
                justJump = false;
            }
        }
        
        // Any direction press starts the hop timer with lerpTime 1, which the block further down
        // raises to 2.5 because perc is still 1 there.
        if (Input.GetButtonDown("up") || Input.GetButtonDown("down") || Input.GetButtonDown("left") || Input.GetButtonDown("right"))
        {
            if (perc == 1f)
            {
                lerpTime = 1f;
                currentLerpTime = 0;
                firstInput = true;
                justJump = true;
            }
        }
        
        startPos = gameObject.transform.position;

        // Button steps follow the swipe rules: only from rest on endPos, vetoed by the matching
        // flag, and undone on the board edge. Right moves to z - 1 and stops on the z = 0 row.
        if (Input.GetButtonDown("right") && gameObject.transform.position == endPos)
        {
            endPos = new Vector3(transform.position.x, transform.position.y, transform.position.z - 1f);
            if (Rcol)
            {
                endPos = transform.position;
            }

            for (int i = -1; i < 5; i++)
                {
                    if(transform.position == new Vector3(i, 0f, 0f))
                        endPos = transform.position;
                }
        }
        
        // Left moves to z + 1, is vetoed by Lcol and stops on the z = 4 row.
        if (Input.GetButtonDown("left") && gameObject.transform.position == endPos)
        {
            endPos = new Vector3(transform.position.x, transform.position.y, transform.position.z + 1f);
            if (Lcol)
            {
                endPos = transform.position;
            }
            
            for (int i = -1; i < 5; i++)
                {
                    if(transform.position == new Vector3(i, 0f, 4f))
                        endPos = transform.position;
                }
        }
        
        // Up moves to x + 1, is vetoed by Dcol and stops on the x = 4 column.
        if (Input.GetButtonDown("up") && gameObject.transform.position == endPos)
        {
            endPos = new Vector3(transform.position.x + 1f, transform.position.y, transform.position.z);
            if (Dcol)
            {
                endPos = transform.position;
            }
            
            for (int i = -1; i < 5; i++)
                {
                    if(transform.position == new Vector3(4f, 0f, i))
                        endPos = transform.position;
                }
        }

        // Down moves to x - 1, is vetoed by Ucol and stops on the x = 0 column.
        if (Input.GetButtonDown("down") && gameObject.transform.position == endPos)
        {
            endPos = new Vector3(transform.position.x - 1f, transform.position.y, transform.position.z);
            if (Ucol)
            {
                endPos = transform.position;
            }
            
            for (int i = -1; i < 5; i++)
                {
                    if(transform.position == new Vector3(0f, 0f, i))
                        endPos = transform.position;
                }
        }
        
        if (Input.GetButtonDown("up") || Input.GetButtonDown("down") || Input.GetButtonDown("left") || Input.GetButtonDown("right"))
        {
            // justJump was set above whenever perc was 1, so activation runs for presses while
            // perc is 1 and during the first half of a hop, but not in its second half.
            if (justJump)
            {
                source.PlayOneShot(bumb, 1f);

                if (SwampM.activeInHierarchy)
                {
                    akmenysS.enabled = true;
                }
                else
                {
                    akmenys.enabled = true;
                }
                
                buttons.enabled = true;
                count.enabled = true;
                hScore.enabled = true;
                pointer.SetActive(false);
                butt.enabled = false;
                thunder.enabled = true;
                ball.enabled = true;
                ast.enabled = true;
                UFO.SetActive(true);
                varveklis.enabled = true;
                spike.enabled = true;
                cannon.enabled = true;
                bomb.enabled = true;
                gates.enabled = true;
                laser.enabled = true;
                hands.enabled = true;
                spider.enabled = true;
                blade.enabled = true;
                blade1.enabled = true;
                landDown.enabled = true;
                chicken.SetActive(true);
                plane.enabled = true;
                cloud.enabled = true;
                snowman.enabled = true;
            }
            
            // Same reset as above but with lerpTime 2.5, so button hops ease 2.5 times slower than
            // swipe hops.
            if (perc == 1f)
            {
                lerpTime = 2.5f;
                currentLerpTime = 0;
                firstInput = true;
                justJump = true;
            }
        }
        // Resampled just before the second pass, so that pass interpolates from where the first
        // pass left the player rather than from the hop's origin.
        startPos = gameObject.transform.position;

        // Second lerp pass, identical to the first; together they make up the per-frame advance
        // worked out above.
        if (firstInput)
        {
            currentLerpTime += Time.deltaTime * 5;
            perc = currentLerpTime / lerpTime;
            gameObject.transform.position = Vector3.Lerp(startPos, endPos, perc);
            if (perc > 0.8)
            {
                perc = 1f;
            }

            if (Mathf.Round(perc) == 1f)
            {
                justJump = false;
            }
        }
    }
}
