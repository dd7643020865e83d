/*
 * Runs a per-car upgrade shop with three tuning levels, keeping each car's progress in
 * PlayerPrefs. TuningMain reads the selected car index ("carInGame") and that car's own level key
 * (0 to 3), then shows buy buttons, padlocks and "installed" markers to match. tuningLVL1,
 * tuningLVL2 and tuningLVL3 price their level as a share of the car's value, remember the level
 * and price in fields, open the buy panel and pause time. BuyTuning depends on those two fields,
 * so it must follow one of the level methods: it checks the "mainMoney" balance, writes the new
 * level, deducts the price and restores the menu. notBuyTuning closes the panel without charging,
 * and BuyCoins switches to the coin shop instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class TuningMenu : MonoBehaviour {
	public GameObject OptionsButton;
	public GameObject OptionsButton2;
	public Text upgradePrice;
	
	public GameObject LVL1Button;
	public GameObject LVL2Button;
	public GameObject LVL3Button;
	
	public GameObject installedLVL1;
	public GameObject installedLVL2;
	public GameObject installedLVL3;
	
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
	/// Level chosen by the most recent tuningLVLn call. It starts at 0, and BuyTuning's level
	/// branches only act on 1, 2 or 3.
	/// </summary>
	private int tuningLVL;
	public Text moneyText;
	public Text moneyText2;
	public GameObject moneyObj;
	/// <summary>
	/// Working copy of the "mainMoney" balance. BuyTuning reloads it on each call before comparing
	/// it with the price.
	/// </summary>
	private int money;
	/// <summary>
	/// Price set by the last tuningLVLn call and read by BuyTuning. It is 0 until one of those
	/// methods runs.
	/// </summary>
	private int price;
	/// <summary>
	/// Balance formatted for the two money labels after a purchase.
	/// </summary>
	private string moneyString;

	// Turn on Tuning menu
	public void TuningMain () {
		// Resets every control to a default state: all buy buttons on, all markers and padlocks
		// off. The car branches below then only switch what differs for their level. Without this
		// reset, the layout shown for an earlier car or level would carry over.
		OptionsButton.SetActive(false);
		OptionsButton2.SetActive(false);
		NotEnoughMoney.SetActive(false);
		
		LVL1Button.SetActive(true);
		LVL2Button.SetActive(true);
		LVL3Button.SetActive(true);
		
		installedLVL1.SetActive(false);
		installedLVL2.SetActive(false);
		installedLVL3.SetActive(false);
		
		LVL2Padlock.SetActive(false);
		LVL3Padlock.SetActive(false);
			
		
		// The car index picks which PlayerPrefs key holds the tuning level. The branches for cars
		// 0 to 10 are identical apart from the key name. PlayerPrefs.GetInt returns 0 for a
		// missing key, so a car never tuned gets the level 0 layout. An index outside 0 to 10, or
		// a level outside 0 to 3, matches no branch and leaves the defaults, with all three
		// buttons active.
		if (PlayerPrefs.GetInt("carInGame") == 0) //VFTS
		{
			// Level 0: only LVL1 can be bought, and levels 2 and 3 show padlocks.
			if (PlayerPrefs.GetInt("vftsTuning") == 0)
			{
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				LVL2Padlock.SetActive(true);
				LVL3Padlock.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("vftsTuning") == 1)
			{
				// Level 1: LVL1 shows as installed, LVL2's button stays active from the reset, and
				// LVL3 is locked.
				LVL1Button.SetActive(false);
				installedLVL1.SetActive(true);
				
				LVL3Padlock.SetActive(true);
				LVL3Button.SetActive(false);
			}
			
			else if (PlayerPrefs.GetInt("vftsTuning") == 2)
			{
				// Level 2: the first two levels show as installed. LVL3's button stays active and
				// no padlock is shown, because the reset already hid both.
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("vftsTuning") == 3)
			{
				// Level 3: every level shows as installed and no buy button remains.
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
				installedLVL3.SetActive(true);
			}
			
		}
		
		else if (PlayerPrefs.GetInt("carInGame") == 1) //Volga
		{
			// Same four-level mapping, read from this car's own key. Because each car keeps a
			// separate key, changing "carInGame" and calling TuningMain again shows that car's
			// progress.
			if (PlayerPrefs.GetInt("volgaTuning") == 0)
			{
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				LVL2Padlock.SetActive(true);
				LVL3Padlock.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("volgaTuning") == 1)
			{
				LVL1Button.SetActive(false);
				installedLVL1.SetActive(true);
				
				LVL3Padlock.SetActive(true);
				LVL3Button.SetActive(false);
			}
			
			else if (PlayerPrefs.GetInt("volgaTuning") == 2)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("volgaTuning") == 3)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
				installedLVL3.SetActive(true);
			}

		}
		
		else if (PlayerPrefs.GetInt("carInGame") == 2) //Warnyu
		{
			// The key name here starts with a capital letter, unlike most other cars. PlayerPrefs
			// keys are case-sensitive, so BuyTuning must write exactly this spelling.
			if (PlayerPrefs.GetInt("WarnyuTuning") == 0)
			{
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				LVL2Padlock.SetActive(true);
				LVL3Padlock.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("WarnyuTuning") == 1)
			{
				LVL1Button.SetActive(false);
				installedLVL1.SetActive(true);
				
				LVL3Padlock.SetActive(true);
				LVL3Button.SetActive(false);
			}
			
			else if (PlayerPrefs.GetInt("WarnyuTuning") == 2)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("WarnyuTuning") == 3)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
				installedLVL3.SetActive(true);
			}
		}
		
		else if (PlayerPrefs.GetInt("carInGame") == 3) //Melkus
		{
			if (PlayerPrefs.GetInt("melkusTuning") == 0)
			{
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				LVL2Padlock.SetActive(true);
				LVL3Padlock.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("melkusTuning") == 1)
			{
				LVL1Button.SetActive(false);
				installedLVL1.SetActive(true);
				
				LVL3Padlock.SetActive(true);
				LVL3Button.SetActive(false);
			}
			
			else if (PlayerPrefs.GetInt("melkusTuning") == 2)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("melkusTuning") == 3)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
				installedLVL3.SetActive(true);
			}
		}
		
		else if (PlayerPrefs.GetInt("carInGame") == 4) //Gömbszemű
		{
			if (PlayerPrefs.GetInt("gombszemuTuning") == 0)
			{
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				LVL2Padlock.SetActive(true);
				LVL3Padlock.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("gombszemuTuning") == 1)
			{
				LVL1Button.SetActive(false);
				installedLVL1.SetActive(true);
				
				LVL3Padlock.SetActive(true);
				LVL3Button.SetActive(false);
			}
			
			else if (PlayerPrefs.GetInt("gombszemuTuning") == 2)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("gombszemuTuning") == 3)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
				installedLVL3.SetActive(true);
			}
		}

		else if (PlayerPrefs.GetInt("carInGame") == 5) //Rapid
		{
			if (PlayerPrefs.GetInt("rapidTuning") == 0)
			{
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				LVL2Padlock.SetActive(true);
				LVL3Padlock.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("rapidTuning") == 1)
			{
				LVL1Button.SetActive(false);
				installedLVL1.SetActive(true);
				
				LVL3Padlock.SetActive(true);
				LVL3Button.SetActive(false);
			}
			
			else if (PlayerPrefs.GetInt("rapidTuning") == 2)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("rapidTuning") == 3)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
				installedLVL3.SetActive(true);
			}
		}

		else if (PlayerPrefs.GetInt("carInGame") == 6) //Zapi
		{
			if (PlayerPrefs.GetInt("zapiTuning") == 0)
			{
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				LVL2Padlock.SetActive(true);
				LVL3Padlock.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("zapiTuning") == 1)
			{
				LVL1Button.SetActive(false);
				installedLVL1.SetActive(true);
				
				LVL3Padlock.SetActive(true);
				LVL3Button.SetActive(false);
			}
			
			else if (PlayerPrefs.GetInt("zapiTuning") == 2)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("zapiTuning") == 3)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
				installedLVL3.SetActive(true);
			}
		}

		else if (PlayerPrefs.GetInt("carInGame") == 7) //Zastava
		{
			if (PlayerPrefs.GetInt("zastaTuning") == 0)
			{
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				LVL2Padlock.SetActive(true);
				LVL3Padlock.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("zastaTuning") == 1)
			{
				LVL1Button.SetActive(false);
				installedLVL1.SetActive(true);
				
				LVL3Padlock.SetActive(true);
				LVL3Button.SetActive(false);
			}
			
			else if (PlayerPrefs.GetInt("zastaTuning") == 2)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("zastaTuning") == 3)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
				installedLVL3.SetActive(true);
			}
		}

		else if (PlayerPrefs.GetInt("carInGame") == 8) //T800
		{
			if (PlayerPrefs.GetInt("T800Tuning") == 0)
			{
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				LVL2Padlock.SetActive(true);
				LVL3Padlock.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("T800Tuning") == 1)
			{
				LVL1Button.SetActive(false);
				installedLVL1.SetActive(true);
				
				LVL3Padlock.SetActive(true);
				LVL3Button.SetActive(false);
			}
			
			else if (PlayerPrefs.GetInt("T800Tuning") == 2)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("T800Tuning") == 3)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
				installedLVL3.SetActive(true);
			}
		}

		else if (PlayerPrefs.GetInt("carInGame") == 9) //Trabi
		{
			// This car's key is read and written as "KTrabiTuning" in both TuningMain and
			// BuyTuning.
			if (PlayerPrefs.GetInt("KTrabiTuning") == 0)
			{
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				LVL2Padlock.SetActive(true);
				LVL3Padlock.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("KTrabiTuning") == 1)
			{
				LVL1Button.SetActive(false);
				installedLVL1.SetActive(true);
				
				LVL3Padlock.SetActive(true);
				LVL3Button.SetActive(false);
			}
			
			else if (PlayerPrefs.GetInt("KTrabiTuning") == 2)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("KTrabiTuning") == 3)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
				installedLVL3.SetActive(true);
			}
		}

		else if (PlayerPrefs.GetInt("carInGame") == 10) //Dacia
		{
			if (PlayerPrefs.GetInt("daciaTuning") == 0)
			{
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				LVL2Padlock.SetActive(true);
				LVL3Padlock.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("daciaTuning") == 1)
			{
				LVL1Button.SetActive(false);
				installedLVL1.SetActive(true);
				
				LVL3Padlock.SetActive(true);
				LVL3Button.SetActive(false);
			}
			
			else if (PlayerPrefs.GetInt("daciaTuning") == 2)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
			}
			
			else if (PlayerPrefs.GetInt("daciaTuning") == 3)
			{
				LVL1Button.SetActive(false);
				LVL2Button.SetActive(false);
				LVL3Button.SetActive(false);
				
				installedLVL1.SetActive(true);
				installedLVL2.SetActive(true);
				installedLVL3.SetActive(true);
			}
		}	
	}

	// Get the right tuning price, packed in a method
    private int getTuningPrice(float percent)
	{
		// Handling script
        tesztScript s = GameObject.Find("cam_fg").GetComponent<tesztScript>(); 
		
		// Price calculation
        float result = s.carPrice(PlayerPrefs.GetInt("carInGame")) * percent;

		// Returning casted float
        return (int) result;
	}

	// Turn on LVL1 tuning
	public void tuningLVL1 () {
        // The price is 15% of the value that tesztScript on the object named "cam_fg" returns for
        // the current car index. The int cast truncates toward zero: a car value of 10000 gives
        // 1500, and 3333 gives about 499.95, stored as 499. If no object named "cam_fg" exists,
        // GameObject.Find returns null and the GetComponent call throws.
        price = getTuningPrice(0.15f);
        // The price is also saved under "price", so it outlives this component. BuyTuning itself
        // uses the field, not this key.
        PlayerPrefs.SetInt("price", price);

		// Records the level for BuyTuning, which writes exactly this number as the car's new
		// tuning level.
		tuningLVL = 1;
		// Swaps the tuning menu for the buy panel over the blurred camera, and hides the side blur
		// and both side images while the panel is open.
		BlurredCam.SetActive(true);
		TuningMenuObj.SetActive(false);
		BuyTuningMenu.SetActive(true);
		
		sideBlurredCam.SetActive(false);
		sideImage.SetActive(false);
		sideImage2.SetActive(false);
		
		// "n0" formats with group separators and no decimals in the current culture; for example,
		// 1500 becomes "1,500" under en-US.
		upgradePrice.text = price.ToString("n0");
		// A timeScale of 0 stops time-scaled updates while the panel is open. It goes back to 1
		// only in a successful BuyTuning or in notBuyTuning.
		Time.timeScale = 0;
	}

	// Turn on LVL2 tuning
	public void tuningLVL2 () {
		// 25% of the car's value, so 10000 gives 2500.
		price = getTuningPrice(0.25f);
      PlayerPrefs.SetInt("price", price);

		// Same panel opening as level 1; only the recorded level and the price differ.
		tuningLVL = 2;
		BlurredCam.SetActive(true);
		TuningMenuObj.SetActive(false);
		BuyTuningMenu.SetActive(true);
		
		sideBlurredCam.SetActive(false);
		sideImage.SetActive(false);
		sideImage2.SetActive(false);
		
		upgradePrice.text = price.ToString("n0");
		Time.timeScale = 0;
	}

	// Turn on LVL3 tuning
	public void tuningLVL3 () {
		// 45% of the car's value, so 10000 gives 4500. Buying all three levels costs 15 + 25 + 45
		// = 85% of the car's value.
		price = getTuningPrice(0.45f);
      PlayerPrefs.SetInt("price", price);
      
		// Recorded for BuyTuning, as in the other two level methods.
		tuningLVL = 3;
		BlurredCam.SetActive(true);
		TuningMenuObj.SetActive(false);
		BuyTuningMenu.SetActive(true);
		
		sideBlurredCam.SetActive(false);
		sideImage.SetActive(false);
		sideImage2.SetActive(false);
		
		upgradePrice.text = price.ToString("n0");
		Time.timeScale = 0;
	}

	// Buying tuning (switch unlock button, panel, etc...)
	public void BuyTuning () {
		// Reads the balance fresh from PlayerPrefs, so changes made elsewhere, such as in the coin
		// shop, are included.
		money = PlayerPrefs.GetInt("mainMoney");
		
		// A price equal to the balance is allowed: 1500 against 1500 buys the level and leaves 0.
		if (price <= money)
		{
			// The value written is exactly tuningLVL, with no check of the stored level. Order 1 →
			// 2 → 3 holds only because TuningMain and these branches leave just the next level's
			// button active.
			if (PlayerPrefs.GetInt("carInGame") == 0) // VFTS
			{
				if (tuningLVL == 1)
				{
					// Buying level 1 removes LVL2's padlock, shows its button and marks LVL1 as
					// installed.
					PlayerPrefs.SetInt("vftsTuning", 1);
					
					LVL2Padlock.SetActive(false);
					
					LVL1Button.SetActive(false);
					LVL2Button.SetActive(true);
					
					installedLVL1.SetActive(true);
				}
				else if (tuningLVL == 2)
				{
					// Buying level 2 unlocks LVL3 in the same way and marks LVL2 as installed.
					PlayerPrefs.SetInt("vftsTuning", 2);
					
					LVL3Padlock.SetActive(false);
					
					LVL3Button.SetActive(true);
					LVL2Button.SetActive(false);
					
					installedLVL2.SetActive(true);
				}
				
				// This check is a separate if rather than an else-if. Since tuningLVL holds a
				// single value, at most one of the three blocks runs either way.
				if (tuningLVL == 3)
				{
					// Level 3 is the top level, so only its button is hidden and its marker shown;
					// nothing is left to unlock.
					PlayerPrefs.SetInt("vftsTuning", 3);
					
					LVL3Button.SetActive(false);
					
					installedLVL3.SetActive(true);
				}	
			}
			
			else if (PlayerPrefs.GetInt("carInGame") == 1) // Volga
			{
				// Same purchase steps as car 0, written to this car's key.
				if (tuningLVL == 1)
				{
					PlayerPrefs.SetInt("volgaTuning", 1);
					
					LVL2Padlock.SetActive(false);
					
					LVL1Button.SetActive(false);
					LVL2Button.SetActive(true);
					
					installedLVL1.SetActive(true);
				}
				else if (tuningLVL == 2)
				{
					PlayerPrefs.SetInt("volgaTuning", 2);
					
					LVL3Padlock.SetActive(false);
					
					LVL3Button.SetActive(true);
					LVL2Button.SetActive(false);
					
					installedLVL2.SetActive(true);
				}
				
				if (tuningLVL == 3)
				{
					PlayerPrefs.SetInt("volgaTuning", 3);
					
					LVL3Button.SetActive(false);
					
					installedLVL3.SetActive(true);
				}	
			}
			
			else if (PlayerPrefs.GetInt("carInGame") == 2) // Warnyu
			{
				if (tuningLVL == 1)
				{
					PlayerPrefs.SetInt("WarnyuTuning", 1);
					
					LVL2Padlock.SetActive(false);
					
					LVL1Button.SetActive(false);
					LVL2Button.SetActive(true);
					
					installedLVL1.SetActive(true);
				}
				else if (tuningLVL == 2)
				{
					PlayerPrefs.SetInt("WarnyuTuning", 2);
					
					LVL3Padlock.SetActive(false);
					
					LVL3Button.SetActive(true);
					LVL2Button.SetActive(false);
					
					installedLVL2.SetActive(true);
				}
				
				if (tuningLVL == 3)
				{
					PlayerPrefs.SetInt("WarnyuTuning", 3);
					
					LVL3Button.SetActive(false);
					
					installedLVL3.SetActive(true);
				}	
			}
			
			else if (PlayerPrefs.GetInt("carInGame") == 3) // Melkus
			{
				if (tuningLVL == 1)
				{
					PlayerPrefs.SetInt("melkusTuning", 1);
					
					LVL2Padlock.SetActive(false);
					
					LVL1Button.SetActive(false);
					LVL2Button.SetActive(true);
					
					installedLVL1.SetActive(true);
				}
				else if (tuningLVL == 2)
				{
					PlayerPrefs.SetInt("melkusTuning", 2);
					
					LVL3Padlock.SetActive(false);
					
					LVL3Button.SetActive(true);
					LVL2Button.SetActive(false);
					
					installedLVL2.SetActive(true);
				}
				
				if (tuningLVL == 3)
				{
					PlayerPrefs.SetInt("melkusTuning", 3);
					
					LVL3Button.SetActive(false);
					
					installedLVL3.SetActive(true);
				}	
			}
			
			else if (PlayerPrefs.GetInt("carInGame") == 4) // Gömb
			{
				// Writes the same key TuningMain reads for car index 4.
				if (tuningLVL == 1)
				{
					PlayerPrefs.SetInt("gombszemuTuning", 1);
					
					LVL2Padlock.SetActive(false);
					
					LVL1Button.SetActive(false);
					LVL2Button.SetActive(true);
					
					installedLVL1.SetActive(true);
				}
				else if (tuningLVL == 2)
				{
					PlayerPrefs.SetInt("gombszemuTuning", 2);
					
					LVL3Padlock.SetActive(false);
					
					LVL3Button.SetActive(true);
					LVL2Button.SetActive(false);
					
					installedLVL2.SetActive(true);
				}
				
				if (tuningLVL == 3)
				{
					PlayerPrefs.SetInt("gombszemuTuning", 3);
					
					LVL3Button.SetActive(false);
					
					installedLVL3.SetActive(true);
				}	
			}
			
			else if (PlayerPrefs.GetInt("carInGame") == 5) // Rapid
			{
				if (tuningLVL == 1)
				{
					PlayerPrefs.SetInt("rapidTuning", 1);
					
					LVL2Padlock.SetActive(false);
					
					LVL1Button.SetActive(false);
					LVL2Button.SetActive(true);
					
					installedLVL1.SetActive(true);
				}
				else if (tuningLVL == 2)
				{
					PlayerPrefs.SetInt("rapidTuning", 2);
					
					LVL3Padlock.SetActive(false);
					
					LVL3Button.SetActive(true);
					LVL2Button.SetActive(false);
					
					installedLVL2.SetActive(true);
				}
				
				if (tuningLVL == 3)
				{
					PlayerPrefs.SetInt("rapidTuning", 3);
					
					LVL3Button.SetActive(false);
					
					installedLVL3.SetActive(true);
				}	
			}
			
			else if (PlayerPrefs.GetInt("carInGame") == 6) // Zapi
			{
				if (tuningLVL == 1)
				{
					PlayerPrefs.SetInt("zapiTuning", 1);
					
					LVL2Padlock.SetActive(false);
					
					LVL1Button.SetActive(false);
					LVL2Button.SetActive(true);
					
					installedLVL1.SetActive(true);
				}
				else if (tuningLVL == 2)
				{
					PlayerPrefs.SetInt("zapiTuning", 2);
					
					LVL3Padlock.SetActive(false);
					
					LVL3Button.SetActive(true);
					LVL2Button.SetActive(false);
					
					installedLVL2.SetActive(true);
				}
				
				if (tuningLVL == 3)
				{
					PlayerPrefs.SetInt("zapiTuning", 3);
					
					LVL3Button.SetActive(false);
					
					installedLVL3.SetActive(true);
				}	
			}		
			
			else if (PlayerPrefs.GetInt("carInGame") == 7) // Zastava
			{
				if (tuningLVL == 1)
				{
					PlayerPrefs.SetInt("zastaTuning", 1);
					
					LVL2Padlock.SetActive(false);
					
					LVL1Button.SetActive(false);
					LVL2Button.SetActive(true);
					
					installedLVL1.SetActive(true);
				}
				else if (tuningLVL == 2)
				{
					PlayerPrefs.SetInt("zastaTuning", 2);
					
					LVL3Padlock.SetActive(false);
					
					LVL3Button.SetActive(true);
					LVL2Button.SetActive(false);
					
					installedLVL2.SetActive(true);
				}
				
				if (tuningLVL == 3)
				{
					PlayerPrefs.SetInt("zastaTuning", 3);
					
					LVL3Button.SetActive(false);
					
					installedLVL3.SetActive(true);
				}	
			}
			
			else if (PlayerPrefs.GetInt("carInGame") == 8) // T800
			{
				if (tuningLVL == 1)
				{
					PlayerPrefs.SetInt("T800Tuning", 1);
					
					LVL2Padlock.SetActive(false);
					
					LVL1Button.SetActive(false);
					LVL2Button.SetActive(true);
					
					installedLVL1.SetActive(true);
				}
				else if (tuningLVL == 2)
				{
					PlayerPrefs.SetInt("T800Tuning", 2);
					
					LVL3Padlock.SetActive(false);
					
					LVL3Button.SetActive(true);
					LVL2Button.SetActive(false);
					
					installedLVL2.SetActive(true);
				}
				
				if (tuningLVL == 3)
				{
					PlayerPrefs.SetInt("T800Tuning", 3);
					
					LVL3Button.SetActive(false);
					
					installedLVL3.SetActive(true);
				}	
			}		

			else if (PlayerPrefs.GetInt("carInGame") == 9) // KTrabi
			{
				if (tuningLVL == 1)
				{
					PlayerPrefs.SetInt("KTrabiTuning", 1);
					
					LVL2Padlock.SetActive(false);
					
					LVL1Button.SetActive(false);
					LVL2Button.SetActive(true);
					
					installedLVL1.SetActive(true);
				}
				else if (tuningLVL == 2)
				{
					PlayerPrefs.SetInt("KTrabiTuning", 2);
					
					LVL3Padlock.SetActive(false);
					
					LVL3Button.SetActive(true);
					LVL2Button.SetActive(false);
					
					installedLVL2.SetActive(true);
				}
				
				if (tuningLVL == 3)
				{
					PlayerPrefs.SetInt("KTrabiTuning", 3);
					
					LVL3Button.SetActive(false);
					
					installedLVL3.SetActive(true);
				}	
			}

			else if (PlayerPrefs.GetInt("carInGame") == 10) // Dacia
			{
				if (tuningLVL == 1)
				{
					PlayerPrefs.SetInt("daciaTuning", 1);
					
					LVL2Padlock.SetActive(false);
					
					LVL1Button.SetActive(false);
					LVL2Button.SetActive(true);
					
					installedLVL1.SetActive(true);
				}
				else if (tuningLVL == 2)
				{
					PlayerPrefs.SetInt("daciaTuning", 2);
					
					LVL3Padlock.SetActive(false);
					
					LVL3Button.SetActive(true);
					LVL2Button.SetActive(false);
					
					installedLVL2.SetActive(true);
				}
				
				if (tuningLVL == 3)
				{
					PlayerPrefs.SetInt("daciaTuning", 3);
					
					LVL3Button.SetActive(false);
					
					installedLVL3.SetActive(true);
				}	
			}

			
			// Price taken
			money = money - price;
			// The deduction is saved immediately; for example, 5000 - 1500 leaves 3500. The level
			// was written above, so both changes are stored before the UI updates.
			PlayerPrefs.SetInt("mainMoney", money);
			
			// Set variable for UI view
			moneyString = money.ToString("0");
			
			// Change UI texts
			moneyText.text = moneyString;
			// Both money labels get the "0" format, with no group separators, unlike the "n0"
			// price label; 3500 shows as "3500".
			moneyText2.text = moneyString;
			
			// Back to panel (Menu)
			BlurredCam.SetActive(false);
			// Returns from the buy panel to the tuning menu. The menu already shows the new level,
			// because the branches above updated its buttons while it was hidden.
			TuningMenuObj.SetActive(true);
			BuyTuningMenu.SetActive(false);
			
			// Checking quality, and turn on side blur if quality is high
			if(PlayerPrefs.GetFloat("graphLevel") == 2)
			{
				// The side blur comes back only when the float "graphLevel" equals exactly 2.
				sideBlurredCam.SetActive(true);
			}
				// sideImage2 is turned on in every case, outside the graphLevel check. sideImage,
				// hidden when the panel opened, stays off.
				sideImage2.SetActive(true);
			
			// Resumes time, undoing the pause set by tuningLVLn.
			Time.timeScale = 1;
		}
		
		else
		{
			// With too little money, nothing is written and the panel stays open with time still
			// paused. The player leaves through notBuyTuning or BuyCoins.
			NotEnoughMoney.SetActive(true);
		}
	}

	// Close the buy panel, back to tuning menu
	public void notBuyTuning () {
		// Closes the panel without charging or writing any level. tuningLVL and price keep their
		// values until the next tuningLVLn call overwrites them.
		NotEnoughMoney.SetActive(false);
		BlurredCam.SetActive(false);
		TuningMenuObj.SetActive(true);
		BuyTuningMenu.SetActive(false);
		
		// Checking quality, and turn on side blur if quality is high
		if(PlayerPrefs.GetFloat("graphLevel") == 2)
		{
			// Uses the same graphics check as a successful purchase, so both exits restore the
			// view the same way.
			sideBlurredCam.SetActive(true);
		}
		
			// As after a purchase, sideImage2 is shown regardless of the graphics level.
			sideImage2.SetActive(true);
		
		// Resumes time so the game runs again once the tuning menu is back.
		Time.timeScale = 1;
	}

	// Turn on buy coins menu
	public void BuyCoins () {
		// Switches from the buy panel to the coin shop. Time scale and BlurredCam are left as they
		// are, so the game stays paused behind the coin menu.
		NotEnoughMoney.SetActive(false);
		BuyTuningMenu.SetActive(false);
		BuyCoinsMenu.SetActive(true);
		// Writes 1 under "tuningOrCar". This class never reads that key; it only stores it.
		PlayerPrefs.SetInt("tuningOrCar",1);
	}
}
