/*
 * Runs a tyre-upgrade menu that sells three levels per car and stores the bought level in
 * PlayerPrefs, under a per-car key chosen by the "carInGame" index 0 to 10. TyreTuningMain redraws
 * the buy buttons, installed markers and padlocks from that stored level. tuningLVL1, tuningLVL2
 * and tuningLVL3 price a level from the car price through getTuningPrice, remember it in price and
 * tuningLVL, open the confirm panel and pause time. BuyTuning reads those two fields, so it only
 * makes sense after one of them has run; it charges "mainMoney", saves the level and resumes time.
 * notBuyTuning cancels the dialog, and BuyCoins switches to the coin menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class tyreTuning : MonoBehaviour
{
	/// <summary>
	/// Scene objects and labels wired in the Inspector; the methods below call SetActive or set
	/// text on them directly, so each one must be assigned before they run.
	/// </summary>
	public GameObject OptionsButton;
	public GameObject OptionsButton2;
	public Text upgradePrice;
	public GameObject LVL1Button;
	public GameObject LVL2Button;
	public GameObject LVL3Button;
	/// <summary>
	/// One marker per level, shown once that level has been bought for the current car.
	/// </summary>
	public GameObject installedLVL1;
	public GameObject installedLVL2;
	public GameObject installedLVL3;
	/// <summary>
	/// Shown in place of the level 2 and level 3 buy buttons while those levels are still locked.
	/// </summary>
	public GameObject LVL2Padlock;
	public GameObject LVL3Padlock;
	public GameObject BlurredCam;
	public GameObject sideBlurredCam;
	public GameObject TuningMenuObj;
	public GameObject BuyTuningMenu;
	public GameObject NotEnoughMoney;
	public GameObject sideImage;
	public GameObject sideImage2;
	public GameObject BuyCoinsMenu;
	/// <summary>
	/// Level 1, 2 or 3 chosen by the last tuningLVL1/2/3 call; it is 0 until one of them runs, and
	/// BuyTuning uses it to pick the value to save.
	/// </summary>
	private int tuningLVL;
	public Text moneyText;
	public Text moneyText2;
	public GameObject moneyObj;
	/// <summary>
	/// Working copy of the "mainMoney" balance, reloaded from PlayerPrefs at the start of every
	/// BuyTuning call.
	/// </summary>
	private int money;
	/// <summary>
	/// Price of the pending level, already truncated to a whole number by getTuningPrice.
	/// </summary>
	private int price;
	private string moneyString;

	/// <summary>
	/// Rebuilds the level panel for the current car from saved progress, discarding whatever
	/// earlier clicks left on screen. Nothing here checks prices or money; it only decides which
	/// controls are visible.
	/// </summary>
	public void TyreTuningMain()
	{
		// Start from a known layout with all buy buttons on, all markers and padlocks off, and the
		// notice cleared; each branch below then switches only what differs from this.
		OptionsButton.SetActive (false);
		OptionsButton2.SetActive (false);
		NotEnoughMoney.SetActive (false);
		LVL1Button.SetActive (true);
		LVL2Button.SetActive (true);
		LVL3Button.SetActive (true);
		installedLVL1.SetActive (false);
		installedLVL2.SetActive (false);
		installedLVL3.SetActive (false);
		LVL2Padlock.SetActive (false);
		LVL3Padlock.SetActive (false);
		// carInGame picks which per-car key holds the tyre level. GetInt returns 0 for a missing
		// key, so a car never tuned reads as level 0. An index outside 0 to 10 matches no branch
		// and keeps the reset layout, with all three buttons showing.
		if (PlayerPrefs.GetInt ("carInGame") == 0) {
			// Level 0 offers only the level 1 button; levels 2 and 3 show padlocks instead of
			// buttons.
			if (PlayerPrefs.GetInt ("vftsTyre") == 0) {
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				LVL2Padlock.SetActive (true);
				LVL3Padlock.SetActive (true);
			} else if (PlayerPrefs.GetInt ("vftsTyre") == 1) {
				LVL1Button.SetActive (false);
				installedLVL1.SetActive (true);
				LVL3Padlock.SetActive (true);
				LVL3Button.SetActive (false);
			} else if (PlayerPrefs.GetInt ("vftsTyre") == 2) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
			} else if (PlayerPrefs.GetInt ("vftsTyre") == 3) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
				installedLVL3.SetActive (true);
			}
		} else if (PlayerPrefs.GetInt ("carInGame") == 1) {
			if (PlayerPrefs.GetInt ("volgaTyre") == 0) {
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				LVL2Padlock.SetActive (true);
				LVL3Padlock.SetActive (true);
			} else if (PlayerPrefs.GetInt ("volgaTyre") == 1) {
				LVL1Button.SetActive (false);
				installedLVL1.SetActive (true);
				LVL3Padlock.SetActive (true);
				LVL3Button.SetActive (false);
			} else if (PlayerPrefs.GetInt ("volgaTyre") == 2) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
			} else if (PlayerPrefs.GetInt ("volgaTyre") == 3) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
				installedLVL3.SetActive (true);
			}
		} else if (PlayerPrefs.GetInt ("carInGame") == 2) {
			if (PlayerPrefs.GetInt ("WarnyuTyre") == 0) {
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				LVL2Padlock.SetActive (true);
				LVL3Padlock.SetActive (true);
			} else if (PlayerPrefs.GetInt ("WarnyuTyre") == 1) {
				LVL1Button.SetActive (false);
				installedLVL1.SetActive (true);
				LVL3Padlock.SetActive (true);
				LVL3Button.SetActive (false);
			} else if (PlayerPrefs.GetInt ("WarnyuTyre") == 2) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
			} else if (PlayerPrefs.GetInt ("WarnyuTyre") == 3) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
				installedLVL3.SetActive (true);
			}
		} else if (PlayerPrefs.GetInt ("carInGame") == 3) {
			if (PlayerPrefs.GetInt ("melkusTyre") == 0) {
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				LVL2Padlock.SetActive (true);
				LVL3Padlock.SetActive (true);
			} else if (PlayerPrefs.GetInt ("melkusTyre") == 1) {
				LVL1Button.SetActive (false);
				installedLVL1.SetActive (true);
				LVL3Padlock.SetActive (true);
				LVL3Button.SetActive (false);
			} else if (PlayerPrefs.GetInt ("melkusTyre") == 2) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
			} else if (PlayerPrefs.GetInt ("melkusTyre") == 3) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
				installedLVL3.SetActive (true);
			}
		} else if (PlayerPrefs.GetInt ("carInGame") == 4) {
			if (PlayerPrefs.GetInt ("gombszemuTyre") == 0) {
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				LVL2Padlock.SetActive (true);
				LVL3Padlock.SetActive (true);
			} else if (PlayerPrefs.GetInt ("gombszemuTyre") == 1) {
				LVL1Button.SetActive (false);
				installedLVL1.SetActive (true);
				LVL3Padlock.SetActive (true);
				LVL3Button.SetActive (false);
			} else if (PlayerPrefs.GetInt ("gombszemuTyre") == 2) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
			} else if (PlayerPrefs.GetInt ("gombszemuTyre") == 3) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
				installedLVL3.SetActive (true);
			}
		} else if (PlayerPrefs.GetInt ("carInGame") == 5) {
			if (PlayerPrefs.GetInt ("rapidTyre") == 0) {
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				LVL2Padlock.SetActive (true);
				LVL3Padlock.SetActive (true);
			} else if (PlayerPrefs.GetInt ("rapidTyre") == 1) {
				LVL1Button.SetActive (false);
				installedLVL1.SetActive (true);
				LVL3Padlock.SetActive (true);
				LVL3Button.SetActive (false);
			} else if (PlayerPrefs.GetInt ("rapidTyre") == 2) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
			} else if (PlayerPrefs.GetInt ("rapidTyre") == 3) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
				installedLVL3.SetActive (true);
			}
		} else if (PlayerPrefs.GetInt ("carInGame") == 6) {
			if (PlayerPrefs.GetInt ("zapiTyre") == 0) {
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				LVL2Padlock.SetActive (true);
				LVL3Padlock.SetActive (true);
			} else if (PlayerPrefs.GetInt ("zapiTyre") == 1) {
				LVL1Button.SetActive (false);
				installedLVL1.SetActive (true);
				LVL3Padlock.SetActive (true);
				LVL3Button.SetActive (false);
			} else if (PlayerPrefs.GetInt ("zapiTyre") == 2) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
			} else if (PlayerPrefs.GetInt ("zapiTyre") == 3) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
				installedLVL3.SetActive (true);
			}
		} else if (PlayerPrefs.GetInt ("carInGame") == 7) {
			if (PlayerPrefs.GetInt ("zastaTyre") == 0) {
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				LVL2Padlock.SetActive (true);
				LVL3Padlock.SetActive (true);
			} else if (PlayerPrefs.GetInt ("zastaTyre") == 1) {
				LVL1Button.SetActive (false);
				installedLVL1.SetActive (true);
				LVL3Padlock.SetActive (true);
				LVL3Button.SetActive (false);
			} else if (PlayerPrefs.GetInt ("zastaTyre") == 2) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
			} else if (PlayerPrefs.GetInt ("zastaTyre") == 3) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
				installedLVL3.SetActive (true);
			}
		} else if (PlayerPrefs.GetInt ("carInGame") == 8) {
			if (PlayerPrefs.GetInt ("T800Tyre") == 0) {
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				LVL2Padlock.SetActive (true);
				LVL3Padlock.SetActive (true);
			} else if (PlayerPrefs.GetInt ("T800Tyre") == 1) {
				LVL1Button.SetActive (false);
				installedLVL1.SetActive (true);
				LVL3Padlock.SetActive (true);
				LVL3Button.SetActive (false);
			} else if (PlayerPrefs.GetInt ("T800Tyre") == 2) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
			} else if (PlayerPrefs.GetInt ("T800Tyre") == 3) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
				installedLVL3.SetActive (true);
			}
		} else if (PlayerPrefs.GetInt ("carInGame") == 9) {
			if (PlayerPrefs.GetInt ("KTrabiTyre") == 0) {
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				LVL2Padlock.SetActive (true);
				LVL3Padlock.SetActive (true);
			} else if (PlayerPrefs.GetInt ("KTrabiTyre") == 1) {
				LVL1Button.SetActive (false);
				installedLVL1.SetActive (true);
				LVL3Padlock.SetActive (true);
				LVL3Button.SetActive (false);
			} else if (PlayerPrefs.GetInt ("KTrabiTyre") == 2) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
			} else if (PlayerPrefs.GetInt ("KTrabiTyre") == 3) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
				installedLVL3.SetActive (true);
			}
		} else if (PlayerPrefs.GetInt ("carInGame") == 10) {
			if (PlayerPrefs.GetInt ("daciaTyre") == 0) {
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				LVL2Padlock.SetActive (true);
				LVL3Padlock.SetActive (true);
			} else if (PlayerPrefs.GetInt ("daciaTyre") == 1) {
				LVL1Button.SetActive (false);
				installedLVL1.SetActive (true);
				LVL3Padlock.SetActive (true);
				LVL3Button.SetActive (false);
			} else if (PlayerPrefs.GetInt ("daciaTyre") == 2) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
			} else if (PlayerPrefs.GetInt ("daciaTyre") == 3) {
				LVL1Button.SetActive (false);
				LVL2Button.SetActive (false);
				LVL3Button.SetActive (false);
				installedLVL1.SetActive (true);
				installedLVL2.SetActive (true);
				installedLVL3.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Finds the active object named "cam_fg", takes its tesztScript component and multiplies its
	/// carPrice for the current car index by percent. The int cast truncates toward zero: a car
	/// price of 12345 at 0.1 gives about 1234.5 and returns 1234. If no active object has that
	/// name, Find returns null and the next call throws.
	/// </summary>
	private int getTuningPrice(float percent)
	{
		tesztScript tesztS = GameObject.Find ("cam_fg").GetComponent<tesztScript>();
		float newPrice = tesztS.carPrice (PlayerPrefs.GetInt ("carInGame")) * percent;
		return (int)newPrice;
	}

	/// <summary>
	/// Prices level 1 at 10% of the car price and opens the purchase dialog over the tuning menu.
	/// Nothing here checks the stored level; only the button visibility set by TyreTuningMain and
	/// BuyTuning keeps purchases in order.
	/// </summary>
	public void tuningLVL1()
	{
		price = getTuningPrice(0.1f);
		// "n0" groups thousands and shows no decimals, so 1234 displays as 1,234 under an English
		// culture.
		upgradePrice.text = price.ToString("n0");
		// BuyTuning reads this, together with price, to decide what to save and charge.
		tuningLVL = 1;
		BlurredCam.SetActive (true);
		TuningMenuObj.SetActive (false);
		BuyTuningMenu.SetActive (true);
		sideBlurredCam.SetActive (false);
		sideImage.SetActive (false);
		sideImage2.SetActive (false);
		// A timeScale of 0 stops scaled time, so Time.deltaTime is 0 and physics steps stop while
		// the dialog is open. It returns to 1 in notBuyTuning and in the success path of
		// BuyTuning.
		Time.timeScale = 0.0f;
	}

	/// <summary>
	/// Same flow as tuningLVL1 at 20% for level 2; a car price of 10000 gives 2000.
	/// </summary>
	public void tuningLVL2()
	{
		price = getTuningPrice(0.2f);
		upgradePrice.text = price.ToString("n0");
		tuningLVL = 2;
		BlurredCam.SetActive (true);
		TuningMenuObj.SetActive (false);
		BuyTuningMenu.SetActive (true);
		sideBlurredCam.SetActive (false);
		sideImage.SetActive (false);
		sideImage2.SetActive (false);
		Time.timeScale = 0.0f;
	}

	/// <summary>
	/// Same flow at 35% for level 3; a car price of 10000 gives 3500. Buying all three in order
	/// costs 10% + 20% + 35% = 65% of the car price.
	/// </summary>
	public void tuningLVL3()
	{
		price = getTuningPrice(0.35f);
		upgradePrice.text = price.ToString("n0");
		tuningLVL = 3;
		BlurredCam.SetActive (true);
		TuningMenuObj.SetActive (false);
		BuyTuningMenu.SetActive (true);
		sideBlurredCam.SetActive (false);
		sideImage.SetActive (false);
		sideImage2.SetActive (false);
		Time.timeScale = 0.0f;
	}

	/// <summary>
	/// Reads the balance fresh, and only when it covers price does it save tuningLVL under the
	/// current car's key, update the panel in place, deduct the price and close the dialog.
	/// Otherwise it only shows the not-enough-money notice.
	/// </summary>
	public void BuyTuning()
	{
		money = PlayerPrefs.GetInt ("mainMoney");

		// Equality is enough: with money at 2000 and price at 2000 the purchase goes through and
		// leaves 0.
		if(price <= money)
		{
			if (PlayerPrefs.GetInt ("carInGame") == 0)
			{
				// The level buttons are switched here so the panel already matches what
				// TyreTuningMain would rebuild from the new stored value.
				if(tuningLVL == 1)
				{
					PlayerPrefs.SetInt ("vftsTyre", 1);
					// Buying level 1 unlocks level 2 at once by hiding its padlock and showing its
					// button.
					LVL2Padlock.SetActive (false);
					LVL1Button.SetActive (false);
					LVL2Button.SetActive (true);
					installedLVL1.SetActive (true);
				}
				else if(tuningLVL == 2)
				{
					PlayerPrefs.SetInt ("vftsTyre", 2);
					// Buying level 2 unlocks level 3 the same way.
					LVL3Padlock.SetActive (false);
					LVL3Button.SetActive (true);
					LVL2Button.SetActive (false);
					installedLVL2.SetActive (true);
				}
				// This is a separate if rather than else-if; since tuningLVL holds a single value,
				// at most one of the three blocks runs.
				if(tuningLVL == 3)
				{
					PlayerPrefs.SetInt ("vftsTyre", 3);
					LVL3Button.SetActive (false);
					installedLVL3.SetActive (true);
				}
			}
			else if (PlayerPrefs.GetInt ("carInGame") == 1)
			{
				if(tuningLVL == 1)
				{
					PlayerPrefs.SetInt ("volgaTyre", 1);
					LVL2Padlock.SetActive (false);
					LVL1Button.SetActive (false);
					LVL2Button.SetActive (true);
					installedLVL1.SetActive (true);
				}
				else if(tuningLVL == 2)
				{
					PlayerPrefs.SetInt ("volgaTyre", 2);
					LVL3Padlock.SetActive (false);
					LVL3Button.SetActive (true);
					LVL2Button.SetActive (false);
					installedLVL2.SetActive (true);
				}
				if(tuningLVL == 3)
				{
					PlayerPrefs.SetInt ("volgaTyre", 3);
					LVL3Button.SetActive (false);
					installedLVL3.SetActive (true);
				}
			}
			else if (PlayerPrefs.GetInt ("carInGame") == 2)
			{
				if(tuningLVL == 1)
				{
					PlayerPrefs.SetInt ("WarnyuTyre", 1);
					LVL2Padlock.SetActive (false);
					LVL1Button.SetActive (false);
					LVL2Button.SetActive (true);
					installedLVL1.SetActive (true);
				}
				else if(tuningLVL == 2)
				{
					PlayerPrefs.SetInt ("WarnyuTyre", 2);
					LVL3Padlock.SetActive (false);
					LVL3Button.SetActive (true);
					LVL2Button.SetActive (false);
					installedLVL2.SetActive (true);
				}
				if(tuningLVL == 3)
				{
					PlayerPrefs.SetInt ("WarnyuTyre", 3);
					LVL3Button.SetActive (false);
					installedLVL3.SetActive (true);
				}
			}
			else if (PlayerPrefs.GetInt ("carInGame") == 3)
			{
				if(tuningLVL == 1)
				{
					PlayerPrefs.SetInt ("melkusTyre", 1);
					LVL2Padlock.SetActive (false);
					LVL1Button.SetActive (false);
					LVL2Button.SetActive (true);
					installedLVL1.SetActive (true);
				}
				else if(tuningLVL == 2)
				{
					PlayerPrefs.SetInt ("melkusTyre", 2);
					LVL3Padlock.SetActive (false);
					LVL3Button.SetActive (true);
					LVL2Button.SetActive (false);
					installedLVL2.SetActive (true);
				}
				if(tuningLVL == 3)
				{
					PlayerPrefs.SetInt ("melkusTyre", 3);
					LVL3Button.SetActive (false);
					installedLVL3.SetActive (true);
				}
			}
			else if (PlayerPrefs.GetInt ("carInGame") == 4)
			{
				if(tuningLVL == 1)
				{
					PlayerPrefs.SetInt ("gombszemuTyre", 1);
					LVL2Padlock.SetActive (false);
					LVL1Button.SetActive (false);
					LVL2Button.SetActive (true);
					installedLVL1.SetActive (true);
				}
				else if(tuningLVL == 2)
				{
					PlayerPrefs.SetInt ("gombszemuTyre", 2);
					LVL3Padlock.SetActive (false);
					LVL3Button.SetActive (true);
					LVL2Button.SetActive (false);
					installedLVL2.SetActive (true);
				}
				if(tuningLVL == 3)
				{
					PlayerPrefs.SetInt ("gombszemuTyre", 3);
					LVL3Button.SetActive (false);
					installedLVL3.SetActive (true);
				}
			}
			else if (PlayerPrefs.GetInt ("carInGame") == 5)
			{
				if(tuningLVL == 1)
				{
					PlayerPrefs.SetInt ("rapidTyre", 1);
					LVL2Padlock.SetActive (false);
					LVL1Button.SetActive (false);
					LVL2Button.SetActive (true);
					installedLVL1.SetActive (true);
				}
				else if(tuningLVL == 2)
				{
					PlayerPrefs.SetInt ("rapidTyre", 2);
					LVL3Padlock.SetActive (false);
					LVL3Button.SetActive (true);
					LVL2Button.SetActive (false);
					installedLVL2.SetActive (true);
				}
				if(tuningLVL == 3)
				{
					PlayerPrefs.SetInt ("rapidTyre", 3);
					LVL3Button.SetActive (false);
					installedLVL3.SetActive (true);
				}
			}
			else if (PlayerPrefs.GetInt ("carInGame") == 6)
			{
				if(tuningLVL == 1)
				{
					PlayerPrefs.SetInt ("zapiTyre", 1);
					LVL2Padlock.SetActive (false);
					LVL1Button.SetActive (false);
					LVL2Button.SetActive (true);
					installedLVL1.SetActive (true);
				}
				else if(tuningLVL == 2)
				{
					PlayerPrefs.SetInt ("zapiTyre", 2);
					LVL3Padlock.SetActive (false);
					LVL3Button.SetActive (true);
					LVL2Button.SetActive (false);
					installedLVL2.SetActive (true);
				}
				if(tuningLVL == 3)
				{
					PlayerPrefs.SetInt ("zapiTyre", 3);
					LVL3Button.SetActive (false);
					installedLVL3.SetActive (true);
				}
			}
			else if (PlayerPrefs.GetInt ("carInGame") == 7)
			{
				if(tuningLVL == 1)
				{
					PlayerPrefs.SetInt ("zastaTyre", 1);
					LVL2Padlock.SetActive (false);
					LVL1Button.SetActive (false);
					LVL2Button.SetActive (true);
					installedLVL1.SetActive (true);
				}
				else if(tuningLVL == 2)
				{
					PlayerPrefs.SetInt ("zastaTyre", 2);
					LVL3Padlock.SetActive (false);
					LVL3Button.SetActive (true);
					LVL2Button.SetActive (false);
					installedLVL2.SetActive (true);
				}
				if(tuningLVL == 3)
				{
					PlayerPrefs.SetInt ("zastaTyre", 3);
					LVL3Button.SetActive (false);
					installedLVL3.SetActive (true);
				}
			}
			else if (PlayerPrefs.GetInt ("carInGame") == 8)
			{
				if(tuningLVL == 1)
				{
					PlayerPrefs.SetInt ("T800Tyre", 1);
					LVL2Padlock.SetActive (false);
					LVL1Button.SetActive (false);
					LVL2Button.SetActive (true);
					installedLVL1.SetActive (true);
				}
				else if(tuningLVL == 2)
				{
					PlayerPrefs.SetInt ("T800Tyre", 2);
					LVL3Padlock.SetActive (false);
					LVL3Button.SetActive (true);
					LVL2Button.SetActive (false);
					installedLVL2.SetActive (true);
				}
				if(tuningLVL == 3)
				{
					PlayerPrefs.SetInt ("T800Tyre", 3);
					LVL3Button.SetActive (false);
					installedLVL3.SetActive (true);
				}
			}
			else if (PlayerPrefs.GetInt ("carInGame") == 9)
			{
				if(tuningLVL == 1)
				{
					PlayerPrefs.SetInt ("KTrabiTyre", 1);
					LVL2Padlock.SetActive (false);
					LVL1Button.SetActive (false);
					LVL2Button.SetActive (true);
					installedLVL1.SetActive (true);
				}
				else if(tuningLVL == 2)
				{
					PlayerPrefs.SetInt ("KTrabiTyre", 2);
					LVL3Padlock.SetActive (false);
					LVL3Button.SetActive (true);
					LVL2Button.SetActive (false);
					installedLVL2.SetActive (true);
				}
				if(tuningLVL == 3)
				{
					PlayerPrefs.SetInt ("KTrabiTyre", 3);
					LVL3Button.SetActive (false);
					installedLVL3.SetActive (true);
				}
			}
			else if (PlayerPrefs.GetInt ("carInGame") == 10)
			{
				if(tuningLVL == 1)
				{
					PlayerPrefs.SetInt ("daciaTyre", 1);
					LVL2Padlock.SetActive (false);
					LVL1Button.SetActive (false);
					LVL2Button.SetActive (true);
					installedLVL1.SetActive (true);
				}
				else if(tuningLVL == 2)
				{
					PlayerPrefs.SetInt ("daciaTyre", 2);
					LVL3Padlock.SetActive (false);
					LVL3Button.SetActive (true);
					LVL2Button.SetActive (false);
					installedLVL2.SetActive (true);
				}
				if(tuningLVL == 3)
				{
					PlayerPrefs.SetInt ("daciaTyre", 3);
					LVL3Button.SetActive (false);
					installedLVL3.SetActive (true);
				}
			}




			// Subtracted only after the level key is written. The balance cannot go below zero
			// here, because price <= money was checked against the same value.
			money = money - price;
			PlayerPrefs.SetInt ("mainMoney", money);
			// Both money labels get the same formatted string so they show the same balance.
			moneyString = money.ToString ("n0");
			moneyText.text = moneyString;
			moneyText2.text = moneyString;
			
			BlurredCam.SetActive (false);
			TuningMenuObj.SetActive (true);
			BuyTuningMenu.SetActive (false);
			// graphLevel is read as a float and compared with exactly 2. Only then does the side
			// blur camera come back; otherwise it stays off, as the tuningLVL methods left it.
			if(PlayerPrefs.GetFloat ("graphLevel") == 2)
				sideBlurredCam.SetActive (true);
			// Only sideImage2 is shown again here; sideImage stays hidden.
			sideImage2.SetActive (true);
			// Normal time resumes only on a completed purchase.
			Time.timeScale = 1.0f;
		}
		else
		{
			// The dialog stays open and time stays at 0 until the player leaves through
			// notBuyTuning or BuyCoins.
			NotEnoughMoney.SetActive (true);
		}
	}
	
	/// <summary>
	/// Cancels the dialog: it clears the notice, restores the tuning menu with the same graphLevel
	/// rule as BuyTuning, and resumes time. price and tuningLVL keep their values until the next
	/// level button overwrites them.
	/// </summary>
	public void notBuyTuning()
	{
		NotEnoughMoney.SetActive (false);
		BlurredCam.SetActive (false);
		TuningMenuObj.SetActive (true);
		BuyTuningMenu.SetActive (false);
		if(PlayerPrefs.GetFloat ("graphLevel") == 2)
			sideBlurredCam.SetActive (true);
		sideImage2.SetActive (true);
		Time.timeScale = 1.0f;
	}

	/// <summary>
	/// Swaps the purchase dialog for the coin menu and writes 1 under "tuningOrCar" in PlayerPrefs.
	/// Time.timeScale stays at 0 and BlurredCam stays on, so the coin menu opens while time is
	/// still paused.
	/// </summary>
	public void BuyCoins()
	{
		NotEnoughMoney.SetActive (false);
		BuyTuningMenu.SetActive (false);
		BuyCoinsMenu.SetActive (true);
		PlayerPrefs.SetInt ("tuningOrCar", 1);
	}
}
