using UnityEngine;

public class Barrel_Restocker : MonoBehaviour {

	public GameObject barrel;

	/// <summary>
	/// Puts a new barrel, a copy of the barrel prefab, here, ready to be hit.
	/// </summary>
	public void ThrowBarrel ()
	{
		Instantiate(barrel, transform.position, transform.rotation);
	}
}
