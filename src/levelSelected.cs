/*
 * After clickedStage, each frame shrinks the camera's orthographicSize by zoomOutSpeed per second
 * and raises the black fade's Opacity by 1 per second.
 */
using UnityEngine;

public class levelSelected : MonoBehaviour {

	public Camera thisCam;
	public float zoomOutSpeed = 0.3f;
	public dfSprite blackFade;
	
	private bool hasClickedStage;

	// Use this for initialization
	void Start () 
	{
		thisCam = GetComponent<Camera> ();
	}
	
	// Update is called once per frame
	void Update () {
	
		if (hasClickedStage)
		{
			thisCam.orthographicSize -= zoomOutSpeed * Time.deltaTime;
			blackFade.IsVisible = true;
			blackFade.Opacity += 1 * Time.deltaTime;
		}
	}

	public void clickedStage ()
	{
		hasClickedStage = true;
	}
}
