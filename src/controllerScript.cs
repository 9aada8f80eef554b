/*
 * Drives the player: input methods set flags and FixedUpdate turns them into velocity. Update
 * applies jumps and auto-fire and runs the timed invincibility flash. An Enemy or Shot collision
 * calls beenHit, which disables the gun and, if lifes remain, calls reseting three seconds later.
 * reseting moves the player to playerPos and turns invincibility on. Ammo is read each frame from
 * lep_inGameUI.ammo, but shots spend it through the PlayerPrefs key "Lep_Ammo". Weapon choice is
 * stored under "weaponIs".
 */
using UnityEngine;

public class controllerScript : MonoBehaviour {

	private bool facingRight = true;
	/// <summary>
	/// Holds the configured firing interval, so shotTimerCounter can be refilled after it counts
	/// down.
	/// </summary>
	private float shotTimer;
	public float maxSpeed = 10f;
	public float jumpForce = 700f;
	public float shotTimerCounter = 0.5f;
	public float inputSensitivity = 5f;
	private float move;
	public int ammo;
	public bool lockJump;


	public GameObject gun;
	public GameObject bomb;
	public GameObject thisSprite;
	public GameObject playerSmash;
	
	public Transform groundCheck;
	public Transform playerPos;
	
	public AudioClip hitSound;
	public AudioClip jumpSound;
	public AudioClip shootSound;
	
	public LayerMask whatIsGround;
	public lep_inGameUI InGameUI;
	
	
	private bool isShooting;
	private bool moveLeft;
	private bool moveRight;
	private bool jumping;
	private float inputH;
	public float groundRadious = 0.4f;
	public bool canBomb;
	private bool doubleJump;
	private bool coolDown;
	private bool grounded;
	private bool dead;
	private bool ended;

	private float flashTimer;
	public bool invinsibleIsOn;
	/// <summary>
	/// Seconds left of invincibility; Update counts it down and sets it back to 5 when
	/// invincibility ends.
	/// </summary>
	private float invincibletimer = 5f;
	public bool goingDown = false;
	/// <summary>
	/// goingDown and goingUp start opposite and toggle together every 0.5 seconds, so exactly one
	/// of them drives the alpha at any time.
	/// </summary>
	public bool goingUp = true;

	private Vector2 currentPos;
	private Quaternion myRot;
	
	Animator anim;

	public bool weapon_1;
	public bool weapon_2;
	public bool weapon_3;

	public bool infiniteAmmo;

	public bool inASign;
	public bool readSign;


	// Use this for initialization
	void Start () 
	{
		anim = thisSprite.GetComponent<Animator>();
		InGameUI = GameObject.FindGameObjectWithTag("MainUI").GetComponent<lep_inGameUI>();
		shotTimer = shotTimerCounter;
	}

	void FixedUpdate ()
	{
		// control grounded checker
		if (!dead)
		{
			grounded = Physics2D.OverlapCircle (groundCheck.position, groundRadious, whatIsGround);
			anim.SetBool ("Ground", grounded);
		}
		
		if (grounded)
		{
			// Touching ground gives back the single air jump.
			doubleJump = false;
		}
		
		//falling or jumping
		anim.SetFloat ("vSpeed", GetComponent<Rigidbody2D>().velocity.y);

		// With lockJump set, horizontal input is ignored while airborne and the current velocity
		// carries on.
		if (lockJump && !grounded)
		{
			return;
		}

		if (moveLeft)
		{
			MovingLeft ();
		}

		if (moveRight)
		{
			MovingRight ();
		}

		if (!moveLeft && !moveRight)
		{
			GetComponent<Rigidbody2D>().velocity = new Vector2(0, GetComponent<Rigidbody2D>().velocity.y);
		}
	}


	// Update is called once per frame
	void Update () 
	{
		currentPos = transform.position;
		transform.rotation = myRot;

		// shootNow tests this copied value, so a shot spent through PlayerPrefs only blocks firing
		// once lep_inGameUI.ammo reflects it.
		ammo = lep_inGameUI.ammo;

		//control jumping

		if (grounded || !doubleJump)
		{
			//if the jump button is pressed..and player in grounded..then add jump force
			if (jumping && !dead)
			{
				anim.SetBool ("Ground", false);

				//add jump force
				GetComponent<Rigidbody2D>().AddForce (new Vector2(0, jumpForce));


				// A jump made off the ground uses up the air jump until the player lands again.
				if (!doubleJump && !grounded)
				{
					doubleJump = true;
				}

				//resest jump bool
				jumping = false;
			}
		}

		if (!moveLeft && !moveRight)
		{
			inputH = 0;
		}

		if (dead)
		{
			moveLeft = false;
			moveRight = false;
			jumping = false;
			// Forcing grounded here is overwritten by FixedUpdate only while not dead.
			grounded = true;

			GetComponent<Rigidbody2D>().velocity = new Vector2(0, GetComponent<Rigidbody2D>().velocity.y);
		}



		// While shoot is held, one shot fires on the press and then one every shotTimer seconds;
		// at the 0.5 default that is two per second.
		if (isShooting)
		{
			shotTimerCounter -= 1 * Time.deltaTime;

			if (shotTimerCounter <= 0)

			{
				shotTimerCounter = shotTimer;
				shootNow();
			}
		}

		// Alpha moves by 2 per second for each 0.5-second phase, so the sprite fades fully between
		// 1 and 0 and back. After 5 seconds the layer goes back to 12 and alpha to 1.
		if (invinsibleIsOn)
		{

			Color flash = thisSprite.GetComponent<SpriteRenderer>().color;
			flashTimer -= 1 * Time.deltaTime;
			invincibletimer -= 1 * Time.deltaTime;

			if (flashTimer <= 0)
			{
				flashTimer = 0.5f;
				goingDown = !goingDown;
				goingUp = !goingUp;
			}
			if (goingDown)
			{
				flash.a -= 2 * Time.deltaTime;

				if (flash.a < 0f)
				{
					flash.a = 0f;
				}
			}
			if (goingUp)
			{
				flash.a += 2 * Time.deltaTime;

				if (flash.a >= 1f)
				{
					flash.a = 1f;
				}
			}

			if (invincibletimer <= 0)
			{
				invincibletimer = 5f;
				invinsibleIsOn = false;
				gameObject.layer = 12;
				flash.a = 1f;			
			}
			thisSprite.GetComponent<SpriteRenderer>().color = flash;
		}
	}

	void Flip ()
	{
		facingRight = !facingRight;

		//change the player to face the opposite direction
		Vector3 theScale = transform.localScale;

		//flip ss
		theScale.x *= -1;

		//set it
		transform.localScale = theScale;
	}

	public void MovingRight ()
	{
		Vector3 theScale = transform.localScale;
		// The facing is set by an absolute scale of 0.5 rather than by Flip. Speed is fed from the
		// velocity before this frame's change.
		theScale.x = 0.5f;
		transform.localScale = theScale;

		anim.SetFloat("Speed", Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x));
		GetComponent<Rigidbody2D>().velocity = new Vector2(maxSpeed, GetComponent<Rigidbody2D>().velocity.y);
	}

	public void MovingLeft ()
	{
		Vector3 theScale = transform.localScale;
		theScale.x = -0.5f;
		transform.localScale = theScale;

		anim.SetFloat("Speed", Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x));
		GetComponent<Rigidbody2D>().velocity = new Vector2(-maxSpeed, GetComponent<Rigidbody2D>().velocity.y);
	}

	public void MoveLeft ()
	{
		if (!dead)
		{
			moveLeft = true;
		}
	}
	
	public void MoveRight ()
	{
		if (!dead)
		{
			moveRight = true;
		}
	}

	public void StopLeft ()
	{
		moveLeft = false;

		anim.SetFloat("Speed", 0);
		
		GetComponent<Rigidbody2D>().velocity = new Vector2(0, GetComponent<Rigidbody2D>().velocity.y);
	}

	public void StopRight ()
	{
		moveRight = false;

		anim.SetFloat("Speed", 0);
		
		GetComponent<Rigidbody2D>().velocity = new Vector2(0, GetComponent<Rigidbody2D>().velocity.y);
	}

	public void jumper()
	{
		// This reads as grounded || (!doubleJump && !coolDown), so a grounded jump ignores the
		// 0.2-second cooldown and only the air jump waits for it.
		if (grounded || !doubleJump && !coolDown)
		{
			// Zeroing velocity first makes every jump's force start from rest, so a jump reaches
			// the same height whether the player was falling or rising.
			GetComponent<Rigidbody2D>().velocity = Vector2.zero;

			AudioSource.PlayClipAtPoint (jumpSound, transform.position);
			jumping = true;
			coolDown = true;
			Invoke("coolDownOff", 0.2f);
		}
	}

	public void cancelDoubleJump()
	{
		doubleJump = false;
	}

	public void coolDownOff()
	{
		coolDown = false;
	}

	void OnCollisionEnter2D (Collision2D col)
	{
		if (!dead)
		{
			if (col.collider.tag == "Box")
			{
				col.collider.SendMessage("Attack");
			}
			if (col.collider.tag == "Platform")
			{
				// Parenting to the platform makes the player ride along with it until
				// OnCollisionExit2D clears the parent.
				gameObject.transform.parent = col.transform;
			}
			if (col.collider.tag == "Enemy")
			{
				// Returning here also skips the Shot check below for this contact.
				if (invinsibleIsOn)
				{
					return;
				}

				beenHit();
				dead = true;
				
			}
			if (col.collider.tag == "Shot")
			{
				if (invinsibleIsOn)
				{
					return;
				}

				beenHit();
				dead = true;
				
			}
		}
	}
	
	void OnCollisionStay2D (Collision2D col)
	{
		if (!dead)
		{
			if (col.collider.tag == "Box")
			{
				col.collider.SendMessage("Attack");
			}
			if (col.collider.tag == "Platform")
			{
				gameObject.transform.parent = col.transform;
			}
			if (col.collider.tag == "Enemy")
			{
				if (invinsibleIsOn)
				{
					return;
				}

				beenHit();
				dead = true;
				
			}
			if (col.collider.tag == "Shot")
			{
				if (invinsibleIsOn)
				{
					return;
				}

				beenHit();
				dead = true;
				
			}
		}
	}
	
	void OnCollisionExit2D (Collision2D col)
	{
		if (col.collider.tag == "Platform")
		{
			transform.parent = null;
		}
	}

	public void notShooting()
	{
		isShooting = false;
		// Refilling the counter restarts the interval for the next held press.
		shotTimerCounter = shotTimer;
	}

	public void shoot()
	{
		if (!inASign)
		{
			isShooting = true;
			shootNow();
		}
		else
			readSign = true;
	}

	public void shootNow()
	{
		if (ammo > 0 && !dead || infiniteAmmo && !dead)
		{
			if (weapon_1)
			{
				gun.SendMessage("Fire", SendMessageOptions.DontRequireReceiver);
				
				AudioSource.PlayClipAtPoint (shootSound, transform.position);
				
				anim.SetTrigger("Shoot");

				if (!infiniteAmmo)
				{
					// This local shadows the ammo field, which is refreshed from lep_inGameUI.ammo
					// in Update.
					int ammo = PlayerPrefs.GetInt("Lep_Ammo");
					ammo--;
					PlayerPrefs.SetInt("Lep_Ammo", ammo);
				}
				
			}
			else if (weapon_2)
			{
				gun.SendMessage("Fire", SendMessageOptions.DontRequireReceiver);
				gun.SendMessage("Fire2", SendMessageOptions.DontRequireReceiver);
				
				AudioSource.PlayClipAtPoint (shootSound, transform.position);
				
				anim.SetTrigger("Shoot");

				if (!infiniteAmmo)
				{
					int ammo = PlayerPrefs.GetInt("Lep_Ammo");
					ammo--;
					PlayerPrefs.SetInt("Lep_Ammo", ammo);
				}
				
			}
			else if (weapon_3)
			{
				// canBomb true means a bomb is in progress. bigBomb.cooledDown clears it through
				// SendMessageUpwards, which reaches this script only when the bomb sits below this
				// object.
				if (!canBomb)
				{
					canBomb = true;
					bomb.SendMessage("Ignite");

					if (!infiniteAmmo)
					{
						int ammo = PlayerPrefs.GetInt("Lep_Ammo");
						ammo--;
						PlayerPrefs.SetInt("Lep_Ammo", ammo);
					}
				}
				
			}
		}
	}

	public void beenHit ()
	{
		InGameUI.SendMessage("beenHit");
		
		dead = true;
		
		anim.SetBool ("BeenHit", true);
		
		AllOff ();
		
		// The player stays on layer 24 while dead; layer 12 comes back only when invincibility
		// ends.
		gameObject.layer = 24;
		
		Instantiate (playerSmash, transform.position, transform.rotation);
		
		AudioSource.PlayClipAtPoint (hitSound, transform.position);
		
		grounded = true;
		
		GetComponent<Rigidbody2D>().isKinematic = true;

		GetComponent<Rigidbody2D>().isKinematic = false;

		// With no lifes left, the player stays dead.
		if (lep_inGameUI.lifes > 0)
		{
			Invoke ("reseting", 3f);
		}
	}

	public void reseting()
	{
		transform.parent = null;
		transform.position = playerPos.position;

		dead = false;
		
		AllOff ();
		
		gunOn ();
		
		anim.SetBool ("BeenHit", false);

		// Starts the 5-second flashing invincibility, so the player cannot be hit again right at
		// the respawn point.
		invinsibleIsOn = true;
	}

	public void Invincible()
	{
		invinsibleIsOn = true;
	}
	
	public void AllOff()
	{
		gun.SetActive (false);
	}

	public void gunOn()
	{
		gun.SetActive (true);
	}

	public void AddCoin()
	{
		InGameUI.SendMessage("AddCoin");
	}

	public void haveWon()
	{
		ended = true;

		InGameUI.SendMessage("haveWon");

		maxSpeed = 0;
	}

	public void hasLost()
	{
		InGameUI.SendMessage("haveDied");
	}

	public void stayStill()
	{
		gameObject.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
	}

	public void cancelJumping()
	{
		doubleJump = false;
	}

	public void changeJumpForce(float frc)
	{
		jumpForce = frc;
		doubleJump = false;
	}

	public void cancelCoolDown()
	{
		coolDown = false;
		doubleJump = false;
		jumping = false;
	}

	public void underwater()
	{
		maxSpeed = 20f;
	}

	public void notUnderwater()
	{
		maxSpeed = 45f;
		// After one second, setter sets jumpForce to 600 and restores the air jump.
		Invoke("setter", 1f);
	}

	public void setter()
	{
		changeJumpForce(600f);
	}

	public void CInvoke()
	{
		// This cancels every pending Invoke on this script, including a scheduled reseting or
		// coolDownOff.
		CancelInvoke();
	}


	public void weaponIs_1()
	{
		weapon_1 = true;
		weapon_2 = false;
		weapon_3  = false;
		// Weapons are stored as 0 to 2, and both infinite-ammo toggles write 3 to the same key.
		PlayerPrefs.SetInt("weaponIs", 0);

		bomb.SetActive(false);
	}

	public void weaponIs_2()
	{
		weapon_1 = false;
		weapon_2 = true;
		weapon_3  = false;

		bomb.SetActive(false);

		PlayerPrefs.SetInt("weaponIs", 1);
	}

	public void weaponIs_3()
	{
		weapon_1 = false;
		weapon_2 = false;
		weapon_3  = true;

		PlayerPrefs.SetInt("weaponIs", 2);

		bomb.SetActive(true);
	}

	public void InfiniteAmmoIsOn()
	{
		infiniteAmmo = true;

		PlayerPrefs.SetInt("weaponIs", 3);
	}
	
	public void InfiniteAmmoIsOff()
	{
		infiniteAmmo = false;

		PlayerPrefs.SetInt("weaponIs", 3);
	}

	public void canNowBomb()
	{
		canBomb = false;
	}
}
