/*
 * Loads the scene named by levelName one second after LoadLevel is called. Before the delay
 * starts, it notifies the levelSelected component found on the UI_Camera-tagged object, and it
 * ignores any later calls.
 */
using UnityEngine;

public class platformer_LevelSelector : MonoBehaviour {

	public string levelName;
    public levelSelected lvlselected;
    private bool isInvoking;
	// Use this for initialization
	private void Start () {
        lvlselected = GameObject.FindGameObjectWithTag("UI_Camera").GetComponent<levelSelected>();
        
        if (levelName == null) {
			Debug.Log ("There is no Scene Name in inspector!"); 
		}
	}

    public void LoadLevel()
    {
        // isInvoking is never cleared, so only the first call notifies lvlselected and schedules
        // the load.
        if (!isInvoking)
        {
            isInvoking = true;
            lvlselected.clickedStage();
            Invoke("realLevelLoad",1f);
        }
    }

    private void realLevelLoad()
    {
        Debug.Log("level name is " + levelName);
        Application.LoadLevel(levelName);
    }

}
