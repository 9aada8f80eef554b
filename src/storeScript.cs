/*
 * Runs a three-item coin store whose balance, purchases and choices are stored in PlayerPrefs. The
 * shuriken, fireball and infinite methods pick an item and show its price. buyWeapon spends coins
 * on the picked item, and the Select methods tell the player object which weapon or infinite-ammo
 * state to use via SendMessage. Items 1 and 2 are exclusive and are saved as 1 or 2 under
 * HasSelectedWeapon, while item 3 is a separate on/off toggle. Start restores labels and
 * selections from the saved keys, and the startLoad flags keep that restore from showing the
 * selected panel.
 */
using UnityEngine;

public class storeScript : MonoBehaviour
{
    
	public int Stars;
	public dfLabel priceLabel;
	public dfLabel starLabel;
	public dfLabel boughtLabel_1;
	public dfLabel notBoughtLabel_1;
	public dfLabel selectedLabel_1;
	public dfLabel boughtLabel_2;
	public dfLabel notBoughtLabel_2;
	public dfLabel selectedLabel_2;
	public dfLabel boughtLabel_3;
	public dfLabel notBoughtLabel_3;
	public dfLabel selectedLabel_3;
	public dfEventBinding eve1;
	public dfEventBinding eve2;
	public dfEventBinding eve3;
	public dfPanel buyPanel_1;
	public dfPanel buyPanel_2;
	public dfPanel buyPanel_3;
	public dfPanel selected;
	public dfPanel noStars;
	public GameObject player;
	/// <summary>
	/// Records which item is currently picked; the pick methods set exactly one of these, and
	/// buyWeapon acts on it.
	/// </summary>
	public bool w1, w2, w3;
	public bool selected_w1;
	public bool selected_w2;
	public bool selected_w3;
	public bool starCheat;
	/// <summary>
	/// Prices indexed 0, 1 and 2 for the three items; the array must hold at least three entries.
	/// </summary>
	public int[] prices;
    /// <summary>
    /// Set just before Start's restore calls so the matching Select method skips showing the
    /// selected panel; that method then clears it.
    /// </summary>
    public bool startLoad;
    public bool startLoad2;
    public bool startLoad3;

    void Start()
	{

		// When set in the inspector, this overwrites the saved balance with 10000 and clears
		// itself.
		if (starCheat ==  true) {
			starCheat = false;
			PlayerPrefs.SetInt ("stars",10000);
		}


		player = GameObject.FindGameObjectWithTag ("Player");
		// GetInt returns 0 for a missing key, so an unbought item keeps its default labels and buy
		// panel.
		if (PlayerPrefs.GetInt ("hasWeapon1") >= 1) {
			notBoughtLabel_1.IsVisible = false;
			boughtLabel_1.IsVisible = true;
			eve1.enabled = true;
			buyPanel_1.IsEnabled = false;
			buyPanel_1.IsVisible = false;
		}
		if (PlayerPrefs.GetInt ("hasWeapon2") >= 1) {
			notBoughtLabel_2.IsVisible = false;
			boughtLabel_2.IsVisible = true;
			eve2.enabled = true;
			buyPanel_2.IsEnabled = false;
			buyPanel_2.IsVisible = false;
		}
		if (PlayerPrefs.GetInt ("hasWeapon3") >= 1) {
			notBoughtLabel_3.IsVisible = false;
			boughtLabel_3.IsVisible = true;
			eve3.enabled = true;
			buyPanel_3.IsEnabled = false;
			buyPanel_3.IsVisible = false;
		}
		// HasSelectedWeapon holds 1 or 2; a value of 0 or a missing key restores neither weapon.
		if(PlayerPrefs.GetInt ("HasSelectedWeapon") == 1)
        {
            startLoad = true;
			SelectWeapon1 ();

		}
		if(PlayerPrefs.GetInt ("HasSelectedWeapon") == 2)
        {
            startLoad2 = true;
			SelectWeapon2 ();

		}
		// With selected_w3 false, the toggle in SelectWeapon3 turns infinite ammo back on.
		if(PlayerPrefs.GetInt ("IniniteAmmoOn") == 1)
        {
            startLoad3 = true;
			SelectWeapon3 ();

		}
	}

    void Update ()
	{
		// Reads the saved balance every frame, so a balance saved by any code appears on the next
		// frame.
		Stars = PlayerPrefs.GetInt ("stars");
        starLabel.Text = "COINS : " + Stars.ToString ();
	}


	public void shuriken ()
	{
		priceLabel.Text = prices[0].ToString () + " Coins";
		w1 = true;
		w2 = false;
		w3 = false;
	}
    public void fireball ()
	{
		priceLabel.Text = prices[1].ToString () + " Coins";
		w1 = false;
		w2 = true;
		w3 = false;
	}
	public void infinite ()
	{
		priceLabel.Text = prices[2].ToString () + " Coins";
		w1 = false;
		w2 = false;
		w3 = true;
	}
	/// <summary>
	/// Each w flag is checked in turn, but the pick methods leave at most one set. Example: with
	/// 250 coins and prices[1] = 100, picking fireball and then buying saves 150 under stars.
	/// </summary>
	public void buyWeapon ()
	{
		if (w1 == true) {
			if (Stars >= prices[0]) {
				Stars = Stars - prices[0];
				PlayerPrefs.SetInt ("stars", Stars);
				Stars = PlayerPrefs.GetInt ("stars");
				PlayerPrefs.SetInt ("hasWeapon1", 1);
				selected.IsVisible = true;
				selectedLabel_1.IsVisible = true;
				notBoughtLabel_1.IsVisible = false;
				if (PlayerPrefs.GetInt ("hasWeapon2") >= 1) {
					selectedLabel_2.IsVisible = false;
					boughtLabel_2.IsVisible = true;
				}
				eve1.enabled = true;
				buyPanel_1.IsEnabled = false;
				buyPanel_1.IsVisible = false;
				Invoke ("HideSelected", 1);
				SelectWeapon1 ();
			}
            else if (Stars < prices[0])
            {
                // Not enough coins: show the warning panel for three seconds and hide the selected
                // panel at once.
                noStars.IsVisible = true;
                Invoke("HideNoStarsPanel", 3);
                HideSelected();
            }
		}
		if (w2 == true) {
			if (Stars >= prices[1]) {
				Stars = Stars - prices[1];
				PlayerPrefs.SetInt ("stars", Stars);
				Stars = PlayerPrefs.GetInt ("stars");
				PlayerPrefs.SetInt ("hasWeapon2", 1);
				selected.IsVisible = true;
				notBoughtLabel_2.IsVisible = false;
				selectedLabel_2.IsVisible = true;
				if (PlayerPrefs.GetInt ("hasWeapon1") >= 1) {
					selectedLabel_1.IsVisible = false;
					boughtLabel_1.IsVisible = true;
				}
				eve2.enabled = true;
				buyPanel_2.IsEnabled = false;
				buyPanel_2.IsVisible = false;
				Invoke ("HideSelected", 1);
				SelectWeapon2 ();
			}
            else if (Stars < prices[1])
            {
                noStars.IsVisible = true;
                Invoke("HideNoStarsPanel", 3);
                HideSelected();
            }
		}
		if (w3 == true) {
			if (Stars >= prices[2]) {
				Stars = Stars - prices[2];
				PlayerPrefs.SetInt ("stars", Stars);
				Stars = PlayerPrefs.GetInt ("stars");
				PlayerPrefs.SetInt ("hasWeapon3", 1);
				selected.IsVisible = true;
				notBoughtLabel_3.IsVisible = false;
				selectedLabel_3.IsVisible = true;
				eve3.enabled = true;
				buyPanel_3.IsEnabled = false;
				buyPanel_3.IsVisible = false;
				Invoke ("HideSelected", 1);
				// SelectWeapon3 then flips selected_w3 and overwrites this key with the resulting
				// on or off state.
				PlayerPrefs.SetInt ("IniniteAmmoOn",1);
				SelectWeapon3 ();
			} 
            else if (Stars < prices[2])
            {
                noStars.IsVisible = true;
                Invoke("HideNoStarsPanel", 3);
                HideSelected();
            }
		}
	}

	/// <summary>
	/// Runs only when item 1 is not already selected, so repeated calls do nothing. It sends
	/// weaponIs_2 to the player and, if item 2 is owned, switches item 2's labels back to bought.
	/// </summary>
	public void SelectWeapon1 ()
	{
		if (selected_w1 == false) {
			PlayerPrefs.SetInt ("HasSelectedWeapon", 1);
			player.SendMessage ("weaponIs_2");
			selectedLabel_1.IsVisible = true;
			boughtLabel_1.IsVisible = false;
			if (PlayerPrefs.GetInt ("hasWeapon2") >= 1) {
				selectedLabel_2.IsVisible = false;
				boughtLabel_2.IsVisible = true;
			}
            selected_w1 = true;
			selected_w2 = false;
            // During Start's restore, startLoad is true, so the confirmation panel stays hidden;
            // the flag is then cleared for later clicks.
            if(startLoad ==false)
            {
		    	selected.IsVisible = true;
                Invoke ("HideSelected", 1);
			}
			startLoad = false;
		}
    }

    public void SelectWeapon2 ()
	{
		if (selected_w2 == false) {
			PlayerPrefs.SetInt ("HasSelectedWeapon", 2);
			player.SendMessage ("weaponIs_3");
			selectedLabel_2.IsVisible = true;
			boughtLabel_2.IsVisible = false;
			if (PlayerPrefs.GetInt ("hasWeapon1") >= 1) {
				selectedLabel_1.IsVisible = false;
				boughtLabel_1.IsVisible = true;
			}
			selected_w1 = false;
            selected_w2 = true;
            if (startLoad2 == false)
            {
                selected.IsVisible = true;
                Invoke ("HideSelected", 1);
            }
            startLoad2 = false;
		}
	}
    public void SelectWeapon3 ()
	{
		// Infinite ammo is a toggle. Each call flips it, saves it and tells the player whether it
		// is on or off.
		selected_w3 = !selected_w3;
		// Exactly one of the two blocks below runs, because selected_w3 has already been flipped.
		if (selected_w3 == true) {
			PlayerPrefs.SetInt ("IniniteAmmoOn",1);
			player.SendMessage ("InfiniteAmmoIsOn");
			selectedLabel_3.IsVisible = true;
			boughtLabel_3.IsVisible = false;
			if(startLoad3 ==false)
            {
		    	selected.IsVisible = true;
				Invoke ("HideSelected", 1);
			}
			startLoad3 = false;
		}
		// Turning the toggle off hides the selected panel immediately, so the scheduled
		// HideSelected finds it already hidden.
		if (selected_w3 == false) {
			PlayerPrefs.SetInt ("IniniteAmmoOn",0);
			player.SendMessage ("InfiniteAmmoIsOff");
			selected.IsVisible = false;
            selectedLabel_3.IsVisible = false;
			boughtLabel_3.IsVisible = true;
			Invoke ("HideSelected", 1);
		}
	}

	public void HideSelected ()
	{
		selected.IsVisible = false;
	}
	public void HideNoStarsPanel ()
	{
		noStars.IsVisible = false;
	}

	/// <summary>
	/// Asks every component under the object named IAPPersistentObject to handle
	/// TryToConsumeProduct with the coinpack identifier.
	/// </summary>
	public void StarPack_100 ()
	{
		GameObject.Find ("IAPPersistentObject").BroadcastMessage ("TryToConsumeProduct", "coinpack");
	}
}
