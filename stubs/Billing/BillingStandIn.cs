// Stand-in for the in-app purchase service (not a real store): the component of the object named
// IAPPersistentObject. No purchase is ever paid here, so no product is consumed and nothing is added.
using UnityEngine;

public class BillingStandIn : MonoBehaviour
{
	public void TryToConsumeProduct(string product)
	{
		Debug.Log("billing: " + product + " is not paid for; nothing added");
	}
}
