/*
 * Shows a sign's title and body text in a shared UI panel. It shows the sign either every time
 * seconds, or when the player stands in the trigger and the player script sets readSign. Start
 * looks up the panel, both labels and the shoot button by tag, so playerScript and button must
 * already be assigned. While the player is inside, Update pulses the shoot button's opacity
 * between 0.1 and 1. SignUp colours and fills both labels and plays readSound at the sign's
 * position.
 */
using UnityEngine;

public class sign : MonoBehaviour {

	public bool signUpOn_Button;
	public bool signUpOn_Time;

	public float time;
    [HideInInspector]
	public bool fadingDown = false;
	/// <summary>
	/// Holds the original countdown length so time can restart after each timed display.
	/// </summary>
	private float timeIs; 

	public Color MainTextColor;
	public Color TitleTextColor;
	public dfPanel signPanel;
	public dfLabel signText;
	public dfLabel signText2;
	public dfButton ShootButton;
    public float shootButtonFadeSpeed = 2f;
    public GameObject button;
    public string titleText;
	[TextArea(3,10)]
    public string mainText;
	public bool inTrigger;
	public controllerScript playerScript;
    public AudioClip readSound;

   void Start ()
	{
		timeIs = time;
		ShootButton = GameObject.FindGameObjectWithTag("ShootButton").GetComponent<dfButton>();
		signText = GameObject.FindGameObjectWithTag("SignLabel").GetComponent<dfLabel>();
		signText2 = GameObject.FindGameObjectWithTag("SignLabel2").GetComponent<dfLabel>();
        signPanel = GameObject.FindGameObjectWithTag("SignPanel").GetComponent<dfPanel>();
    }

    void Update ()
	{

		if (signUpOn_Time == true)
		{
			time -= 1 * Time.deltaTime;
			if (time <= 0)
			{
				time = timeIs;
				SignUp ();
			}
		}

		if (inTrigger == true)
		{
            // Pulse logic: fade down until opacity reaches 0.1, then flip fadingDown and fade back
            // up to 1. At speed 2, each leg covers 0.9 opacity in about 0.45 seconds.
            if(fadingDown == false && ShootButton.Opacity > 0.1f)
            {
                ShootButton.Opacity -= shootButtonFadeSpeed * Time.deltaTime;
                if(ShootButton.Opacity <= 0.1f)
                {
                    fadingDown = true;
                }
            }
            if (fadingDown == true && ShootButton.Opacity < 1)
            {
                ShootButton.Opacity += shootButtonFadeSpeed * Time.deltaTime;
                if (ShootButton.Opacity >= 1)
                {
                    fadingDown = false;
                }
            }
            playerScript.inASign = true;

            // readSign is cleared here so a single request shows the sign only once and hides the
            // prompt button.
            if(playerScript.readSign == true)
            {
                playerScript.readSign = false;
                button.SetActive(false);
                SignUp();
            }
		}
	}

    void OnTriggerStay2D (Collider2D col) 
    {
		if(col.gameObject.tag == "Player" && signUpOn_Button == true) 
		{
			playerScript.inASign = true;
			button.SetActive(true);
			inTrigger = true;
		}

	}

	/// <summary>
	/// Leaving the trigger restores full shoot button opacity, resets the pulse direction and hides
	/// the panel.
	/// </summary>
	void OnTriggerExit2D (Collider2D col) 
	{
		if(col.gameObject.tag == "Player" && signUpOn_Button == true) 
		{
			button.SetActive(false);
			inTrigger = false;
			playerScript.inASign = false;
			ShootButton.Opacity = 1;
            fadingDown = false;
            signPanel.IsVisible = false;
        }
	}

	public void SignUp()
	{
		signPanel.IsVisible = true;
		signText.Color = MainTextColor;
		signText2.Color = TitleTextColor;
		signText2.Text = string.Empty + titleText;
		signText.Text = mainText;
        AudioSource.PlayClipAtPoint(readSound, transform.position);
    }
}
