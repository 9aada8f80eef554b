/*
 * Respawning shield pickup: a Player-tagged collider entering calls "Invincible" on it, hides the
 * shield sprite and disables this collider, then Update counts timer down and restores both.
 */
using UnityEngine;

public class ShieldOn : MonoBehaviour {
	public AudioClip PU_Sound;
	public SpriteRenderer thisRend;
	public GameObject shieldObj;
	void Start () {
		// The renderer that gets hidden and restored belongs to shieldObj, not to this object.
		thisRend = shieldObj.GetComponent<SpriteRenderer>();
	}

	public bool tripped;
	public float timer = 5;
	public float resetTime = 5;
	void Update () {
		if (tripped == true) {
			timer -= 1 * Time.deltaTime;
		}
		if (timer <= 0) {
			tripped = false;
			// With the defaults of 5 and 5, the pickup reappears five seconds after it is taken.
			timer = resetTime;
			thisRend.enabled = true;
			gameObject.GetComponent<Collider2D> ().enabled = true;
		}
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.GetComponent<Collider2D> ().tag == "Player" && tripped == false) {
			print("Picked up shield");
			tripped = true;
			col.SendMessage("Invincible");
			AudioSource.PlayClipAtPoint(PU_Sound, transform.position);
			thisRend.enabled = false;
			gameObject.GetComponent<Collider2D>().enabled = false;
		}
	}
}
