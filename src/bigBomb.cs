/*
 * Runs a player bomb in stages: Ignite shows the charge and schedules kaBoom one second later,
 * which starts the blast and spawns a detached explosion copy. Update then grows the collider
 * object's scale until it reaches maxRadius. After that it shrinks back and waits coolDownTime.
 * Finally cooledDown sends canNowBomb up the parent chain to reopen bombing.
 */
using UnityEngine;

public class bigBomb : MonoBehaviour {

	public CircleCollider2D thisCircle;
	public bool explode;
	public bool coolDown;
	public bool exploding;
	
	public GameObject charge;
	public GameObject explosion;
	
	public Vector3 theScale;
	public float maxRadius = 3f;
	public float expansionSpeed = 3f;
	public float coolDownTime = 2f;
	

	// Use this for initialization
	void Start () 
	{
		thisCircle = gameObject.GetComponent<CircleCollider2D>();
		// Update writes theScale back to localScale every frame, so theScale is the single source
		// of the bomb's size.
		theScale = gameObject.transform.localScale;
			
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (explode && !coolDown)
		{
			theScale.x += expansionSpeed * Time.deltaTime;
			theScale.y += expansionSpeed * Time.deltaTime;
			
			// At the defaults, growth from 0.1 at 3 per second reaches 3 in about 0.97 seconds.
			if (theScale.x >= maxRadius || theScale.y >= maxRadius)
			{
				theScale.x = maxRadius;
				theScale.y = maxRadius;
				explode = false;
				theScale.x = 0.1f;
				theScale.y = 0.1f;
				coolDown = true;
				Invoke("cooledDown", coolDownTime);
			}
		}
		
		gameObject.transform.localScale = theScale;
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.tag == "Enemy")
		{
			// Every enemy inside the blast circle is sent Attack on each physics step it stays
			// there.
			col.gameObject.SendMessage("Attack", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	public void Ignite()
	{
		// The exploding flag blocks a second Ignite until cleanup runs, two seconds after
		// ignition.
		if (!coolDown && !exploding)
		{
			exploding = true;
			charge.SetActive(true);
			Invoke("kaBoom", 1);
		}
	}
	
	public void kaBoom()
	{
		if (!coolDown && !explode)
		{
			explode = true;
			explosion.SetActive(true);
			GameObject explos = (GameObject)Instantiate(explosion, transform.position, transform.rotation);
			explos.transform.parent = null;
			Invoke("cleanup", 1);
		}
	}
	
	public void cleanup()
	{
		charge.SetActive(false);
		exploding = false;
	}
	public void cooledDown()
	{
		coolDown = false;
		
		SendMessageUpwards("canNowBomb");
	}
}
