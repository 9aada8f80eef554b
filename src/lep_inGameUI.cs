using UnityEngine;

/// <summary>
/// In-game interface on the object tagged MainUI: coins, lives and ammo, and the won and game-over
/// panels. Coins are the saved "stars" that the store shows and spends; ammo is the saved
/// "Lep_Ammo" that the player spends.
/// </summary>
public class lep_inGameUI : MonoBehaviour {

	public static int ammo;
	public static int lifes;

	public int startLifes = 3;

	public dfLabel coinsLabel;
	public dfLabel lifesLabel;
	public dfLabel ammoLabel;
	public dfPanel wonPanel;
	public dfPanel gameOverPanel;

	// Lives start over each time the level starts.
	void Start () 
	{
		lifes = startLifes;
	}
	
	void Update () 
	{
		ammo = PlayerPrefs.GetInt("Lep_Ammo");

		coinsLabel.Text = PlayerPrefs.GetInt("stars").ToString();
		lifesLabel.Text = lifes.ToString();
		ammoLabel.Text = ammo.ToString();
	}

	/// <summary>
	/// Loses a life; the last one ends the game.
	/// </summary>
	public void beenHit ()
	{
		lifes--;

		if (lifes <= 0)
		{
			haveDied();
		}
	}

	public void AddCoin ()
	{
		PlayerPrefs.SetInt("stars", PlayerPrefs.GetInt("stars") + 1);
	}

	public void haveWon ()
	{
		wonPanel.IsVisible = true;
	}

	public void haveDied ()
	{
		gameOverPanel.IsVisible = true;
	}
}
