/*
 * Drives an endless-runner character every frame. It keeps horizontal velocity at a speed that
 * grows at distance milestones, lifts the player when stuck low, and applies single, double and
 * held jumps from public button flags that other components set, such as slideBtn from
 * SlideController. Touching the deadly layer stops scoring, shows the banner and death screen and
 * freezes time. Escape pauses the same way, and the banner is hidden only while time runs.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class PlayerController : MonoBehaviour {

	public float moveSpeed;
	public float jumpForce;
	public bool grounded;
	public bool doubleJump;

	public LayerMask whatIsGround;
	public LayerMask deadlyLayer;

	private Rigidbody2D myRigidbody;
	private Collider2D boxCollider;
	private Collider2D cirCollider;
	private Animator myAnimator;

	public float jumpTime;
	public float jumpTimeCounter;

	public bool jumpBtn;
	public bool slideBtn;
	public bool jumpBtnDown;

	public bool isDead;

	private GameManager gm;
	public PauseDeathScreen deathScreen;
	private AdMobController admob;
	private ScoreManager sm;
	private BannerView bv;

	private float oldX;
	private float cycleCount;
	private float curCycle;

	public float moveSpeedOriginal;
	public float milestoneCountOriginal;
	public float speedIncreaseMilestoneOriginal;
	public float speedMilestoneCount;
	public float speedMultiplier;
	public float speedIncreaseMilestone;
	public float speedLimit;

	// Use this for initialization
	void Start () {
	
		myRigidbody = GetComponent<Rigidbody2D> ();
		boxCollider = GetComponent<BoxCollider2D> ();
		cirCollider = GetComponent<CircleCollider2D> ();
		myAnimator = GetComponent<Animator> ();
		doubleJump = false;

		jumpBtn = false;
		slideBtn = false;
		jumpBtnDown = false;

		jumpTimeCounter = jumpTime;

		gm = FindObjectOfType<GameManager>();

		isDead = false;

		sm = FindObjectOfType<ScoreManager> ();

		admob = FindObjectOfType<AdMobController> ();

		// bv may be null, and every later use checks for it.
		bv = admob.RequestBanner ();

		oldX = transform.position.x;

		// Ten consecutive frames at the same x below 0.75 trigger the lift in Update.
		cycleCount = 10f;

		speedMilestoneCount = 0;
		moveSpeedOriginal = moveSpeed;
		// speedMilestoneCount was just set to 0, so this snapshot always starts at 0.
		milestoneCountOriginal = speedMilestoneCount;
		speedIncreaseMilestoneOriginal = speedIncreaseMilestone;

	}
	
	// Update is called once per frame
	void Update () {

		// Each time x passes the milestone, the next milestone moves further, and both the gap and
		// the speed scale by speedMultiplier. For example, with speed 10, gap 100 and multiplier
		// 1.1, once x passes 0 the milestone becomes 100, the gap 110 and the speed 11, capped at
		// speedLimit.
		if (transform.position.x > speedMilestoneCount) {
			speedMilestoneCount += speedIncreaseMilestone;

			speedIncreaseMilestone = speedIncreaseMilestone * speedMultiplier;

			moveSpeed = moveSpeed * speedMultiplier;

			if (moveSpeed > speedLimit) {
				moveSpeed = speedLimit;
			}
		}

		// Lift the player when stuck at the same x position below 0.75
		if (transform.position.x == oldX && transform.position.y < 0.75f) {
			// Counts frames rather than time, so the delay before the lift depends on frame rate.
			curCycle++;

			if (curCycle >= cycleCount) {
				transform.position = new Vector3 (transform.position.x, 0.75f, transform.position.z);
				curCycle = 0f;
			}
			
		} else {
			curCycle = 0f;
			oldX = transform.position.x;
		}

		// Ground is tested with the box collider and death with the circle collider.
		grounded = Physics2D.IsTouchingLayers (boxCollider, whatIsGround);

		// Horizontal velocity is overwritten every frame, while vertical velocity is kept.
		myRigidbody.velocity = new Vector2 (moveSpeed, myRigidbody.velocity.y);

		isDead = Physics2D.IsTouchingLayers (cirCollider, deadlyLayer);

		if (isDead == true) {

			sm.scoreIncreasing = false;

			if (bv != null) {
				bv.Show ();
			}

			deathScreen.gameObject.SetActive (true);

			// With timeScale at 0, physics and deltaTime-based scoring stop, but Update keeps
			// running.
			Time.timeScale = 0f;

		} else {
				
			if (Input.GetKeyDown (KeyCode.Escape)) {

				if (bv != null) {
					bv.Show ();
				}

				PauseBtn pb = FindObjectOfType<PauseBtn> ();
				pb.pds.gameObject.SetActive (true);

				Time.timeScale = 0f;

			} else if (Time.timeScale > 0f) {
			
				// The banner is hidden only while time runs, so it stays shown during a pause.
				if (bv != null) {
			
					bv.Hide ();
			
				}
			
			}

			if (jumpBtn) {
				
				// A one-shot press, cleared whether or not a jump happens.
				jumpBtn = false;
				
				if (grounded) {
					
					myRigidbody.velocity = new Vector2 (myRigidbody.velocity.x, jumpForce);
				
				} else if (!grounded && !doubleJump) {
				
					// Allows one extra jump in the air, which is reset on landing.
					doubleJump = true;
					myRigidbody.velocity = new Vector2 (myRigidbody.velocity.x, jumpForce);
				
				}
			
			}
				
			// While held, the jump force is reapplied until jumpTime seconds of holding are used
			// up, and landing refills it.
			if(jumpBtnDown && jumpTimeCounter > 0) {
				
				myRigidbody.velocity = new Vector2 (myRigidbody.velocity.x, jumpForce);
				jumpTimeCounter -= Time.deltaTime;
				
			}
				
			if(grounded) {
				
				doubleJump = false;
				jumpTimeCounter = jumpTime;
			
			}
		
		}
			
		// Animator parameters are still updated on death and pause frames.
		myAnimator.SetBool ("DoubleJump", doubleJump);
		myAnimator.SetFloat ("Speed", myRigidbody.velocity.x);
		myAnimator.SetBool ("Grounded", grounded);
		myAnimator.SetBool ("Sliding", slideBtn);
		myAnimator.SetBool ("Dead", isDead);
		
	}

}
