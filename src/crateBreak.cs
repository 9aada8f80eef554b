/*
 * Gives a breakable crate a life counter: each Attack costs one life only while the hit flag is
 * clear, and at zero life the crate spawns smoke, plays a sound and disables itself.
 */
using UnityEngine;

public class crateBreak : MonoBehaviour {
	
	public int life = 3;
	public GameObject smoke;
	public AudioClip hitSound;
	public AudioClip smashSound;
	
	private bool hit;
	
	public void Attack() {
		if (!hit)
		{
			life -= 1;
		}
		
		hit = true;
		
		AudioSource.PlayClipAtPoint (hitSound, transform.position);
		
		if (life <= 0)
		{
			GameObject smok = (GameObject)Instantiate(smoke, transform.position, transform.rotation);
			smok.transform.parent = null;
			AudioSource.PlayClipAtPoint (smashSound, transform.position);
			gameObject.SetActive(false);
		}
		
		// Repeated Attack calls within 0.2 seconds, such as from OnCollisionStay2D, cost only one
		// life.
		Invoke("unHit", 0.2f);
	}
	
	public void unHit()
	{
		hit = false;
	}

}
