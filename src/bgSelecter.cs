using UnityEngine;

public class bgSelecter : MonoBehaviour {
	
	//VARIABLES
	public SpriteRenderer background;
	public Sprite[] backGounds;

	/// <summary>
	/// Integer Random.Range excludes its upper bound, so Length itself is never picked.
	/// </summary>
	void Start () 
	{
		//select a random background sprite
		background.sprite = backGounds[Random.Range(0, backGounds.Length)];
	}
	
	void Update () 
	{
	}
}
