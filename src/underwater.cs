/*
 * Acts as a water trigger zone. On the player's entry and exit it spawns waterSplash and sends
 * messages. While the player is inside, it lowers gravityScale to 2 and jump force to 450,
 * restoring 3 and 600 on exit.
 */
using UnityEngine;

public class underwater : MonoBehaviour {

	public GameObject waterSplash;

    void OnTriggerEnter2D (Collider2D col)
	{

        if (col.GetComponent<Collider2D>().tag == "Player") 
		{
			col.SendMessage("CInvoke");
			Instantiate(waterSplash, col.transform.position,transform.rotation);
            

		}
    }

    /// <summary>
    /// Runs on every physics step the player overlaps the zone, so the underwater settings are
    /// reapplied continually.
    /// </summary>
    void OnTriggerStay2D (Collider2D col) 
	{
        if (col.GetComponent<Collider2D>().tag == "Player")
		{
			col.SendMessage("cancelJumping");
			col.SendMessage("underwater");
			col.gameObject.GetComponent<Rigidbody2D>().gravityScale = 2f;
			col.SendMessage ("changeJumpForce", 450f);
        }
    }

    void OnTriggerExit2D (Collider2D col)
	{
		if (col.GetComponent<Collider2D>().tag == "Player") 
		{
			col.SendMessage ("cancelCoolDown");
			col.SendMessage("notUnderwater");
			col.SendMessage ("changeJumpForce", 600f);
			col.gameObject.GetComponent<Rigidbody2D>().gravityScale = 3f;
			Instantiate (waterSplash, col.transform.position, transform.rotation);

		}
    }
}
