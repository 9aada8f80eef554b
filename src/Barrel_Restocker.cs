using UnityEngine;

public class Barrel_Restocker : MonoBehaviour {

	public GameObject barrel;

	/// <summary>
	/// Puts a new barrel, a copy of the barrel prefab, here, active and ready to be hit.
	/// </summary>
	public void ThrowBarrel ()
	{
		GameObject newBarrel = (GameObject)Instantiate(barrel, transform.position, transform.rotation);
		newBarrel.SetActive(true);
	}
}
