/*
 * Makes this trigger a checkpoint: a tagged player entering it moves the shared PlayerPosition
 * transform here.
 */
using UnityEngine;

public class checkPoint : MonoBehaviour {
	
	public Transform playerPosition;
	public AudioClip CPSound;
	
	// Use this for initialization
	void Start () {
		playerPosition = GameObject.FindGameObjectWithTag("PlayerPosition").transform;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.GetComponent<Collider2D>().tag == "Player")
		{
			playerPosition.position = transform.position;
			// Changing this object's layer is the only lasting mark that the checkpoint was
			// reached.
			gameObject.layer = 8;
			AudioSource.PlayClipAtPoint(CPSound, transform.position);
		}
	}
}
