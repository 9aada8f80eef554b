using UnityEngine;

public class normalBarrel : MonoBehaviour {

	public Barrel_Restocker BRestock;

	public bool isFalling;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	/// <summary>
	/// isFalling blocks repeat triggers; enabling physics drops the barrel, and after 3 s it hides
	/// and calls ThrowBarrel.
	/// </summary>
	public void Attack()
	{
		if (!isFalling)
		{
			isFalling = true;
			gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
			Invoke("turnOff", 3);
		}
	}

	public void turnOff()
	{
		BRestock.ThrowBarrel();
		isFalling = false;
		gameObject.SetActive(false);
	}
}
