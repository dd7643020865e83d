/*
 * Runs the garage screen's balance and car-purchase flow, keeping the balance in the "mainMoney"
 * player preference. On first launch Awake seeds default preferences; on every launch it loads the
 * settings sliders and balance labels, and hides the wrecked car once it has been repaired. Buy
 * opens the shared info panel in purchase mode, caches the selected car's price and fills its spec
 * labels, and spendMoney then charges that cached price and records ownership. Opening the panel
 * pauses the game with Time.timeScale = 0, and closeInfo, notBuy and a successful spendMoney set
 * it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class moneyMenu : MonoBehaviour
{

    /// <summary>
    /// Loaded from saved preferences in Awake; nothing in this class writes slider values back.
    /// </summary>
    public Slider menuSoundSlider, gameSoundSlider, kphMphSlider, graphLevelSlider, tiltOrButtonSlider;

    /// <summary>
    /// Balance displays hidden while the info panel is open; only MoneyObj2 is shown again when it
    /// closes.
    /// </summary>
    public GameObject MoneyObj, MoneyObj2;
    /// <summary>
    /// Hidden after a successful purchase.
    /// </summary>
    public GameObject priceObj;

    /// <summary>
    /// Both labels always receive the same formatted balance string.
    /// </summary>
    public Text moneyText, moneyText2;
    public Text carName;
    /// <summary>
    /// Filled by Buy with fixed strings for the selected car index; carPrice shows the cached
    /// price.
    /// </summary>
    public Text displacement, power, torque, acceleration, topSpeed, deceleration, carPrice;

    /// <summary>
    /// money is a working copy of "mainMoney" that spendMoney re-reads before charging. price is
    /// set only by Buy and read by spendMoney, so Buy must run for the current car first; before
    /// any Buy it is 0.
    /// </summary>
    int money, price;
    string moneyString;

    /// <summary>
    /// Panel pieces toggled as a group when switching between the garage view, the info/purchase
    /// panel and the coin menu.
    /// </summary>
    public GameObject padlock, blurredCam, sideBlurredCam, garageMenu, sideImage, sideImage2, infoMenu,
    okButton, noButton, yesButton, priceObj2, buyButton, useButton, repairButton, NotEnoughMoney, BuyCoinsMenu, cam_fg,
    wreckedCar, floorDecals, floorDecals_whitoutWrecked;

    void Awake()
    {
        // GetInt returns 0 for a missing key, so this block runs on first launch and sets
        // isFirstGame to 1 at its end, so it never runs again.
        if (PlayerPrefs.GetInt("isFirstGame") == 0)
        {
            PlayerPrefs.SetInt("targetFrameRate", 30);
            PlayerPrefs.SetInt("WhichMissionL1", 1);
            PlayerPrefs.SetInt("WhichMission", 1);
            PlayerPrefs.SetInt("whichHelmet", -1);
            PlayerPrefs.SetInt("isVisible", 1);
            PlayerPrefs.SetInt("maxPlayers", 2);
            PlayerPrefs.SetFloat("MenuMusic", 1);
            PlayerPrefs.SetFloat("GameMusic", 1);
            // SystemInfo.systemMemorySize is in megabytes, so only devices reporting more than 800
            // MB are raised to level 1; a stored 2 is kept, and anything else stays at the default
            // 0.
            if(SystemInfo.systemMemorySize > 800 && PlayerPrefs.GetFloat("graphLevel") != 2) PlayerPrefs.SetFloat("graphLevel", 1);
            // Starting balance, shown as "19,900" once formatted.
            PlayerPrefs.SetInt("mainMoney", 19900);
            PlayerPrefs.SetInt("coolMoney", 3);

            // Default paint index per car; setColorMPMenu reads these same keys by car index.
            PlayerPrefs.SetInt("VftsColor", 1);
            PlayerPrefs.SetInt("VolgaColor", 10);
            PlayerPrefs.SetInt("WarnyuColor", 7);
            PlayerPrefs.SetInt("melkusColor", 2);
            PlayerPrefs.SetInt("GombszemuColor", 2);
            PlayerPrefs.SetInt("DaciaColor", 3);
            PlayerPrefs.SetInt("RapidColor", 3);
            PlayerPrefs.SetInt("ZapiColor", 1);
            PlayerPrefs.SetInt("ZastaColor", 9);
            PlayerPrefs.SetInt("T800Color", 6);
            PlayerPrefs.SetInt("KTrabiColor", 9);

            // Every car starts with the same spec colour index, 8.
            PlayerPrefs.SetInt("VftsSpecColor", 8);
            PlayerPrefs.SetInt("VolgaSpecColor", 8);
            PlayerPrefs.SetInt("WarnyuSpecColor", 8);
            PlayerPrefs.SetInt("melkusSpecColor", 8);
            PlayerPrefs.SetInt("GombszemuSpecColor", 8);
            PlayerPrefs.SetInt("DaciaSpecColor", 8);
            PlayerPrefs.SetInt("RapidSpecColor", 8);
            PlayerPrefs.SetInt("ZapiSpecColor", 8);
            PlayerPrefs.SetInt("ZastaSpecColor", 8);
            PlayerPrefs.SetInt("T800SpecColor", 8);
            PlayerPrefs.SetInt("KTrabiSpecColor", 8);

            PlayerPrefs.SetInt("isFirstGame", 1);
        }
        else
        {
            // Quality is applied from graphLevel only on later launches; the float is truncated to
            // an int, e.g. 1.0 gives level 1.
            QualitySettings.SetQualityLevel((int)PlayerPrefs.GetFloat("graphLevel"), false);
        }

        // Sliders are read after the first-launch defaults so they show them. kph_Mph and
        // tiltOrButton are never seeded here, so they read 0 until set.
        menuSoundSlider.value = PlayerPrefs.GetFloat("MenuMusic");
        gameSoundSlider.value = PlayerPrefs.GetFloat("GameMusic");
        kphMphSlider.value = PlayerPrefs.GetFloat("kph_Mph");
        graphLevelSlider.value = PlayerPrefs.GetFloat("graphLevel");
        tiltOrButtonSlider.value = PlayerPrefs.GetFloat("tiltOrButton");

        money = PlayerPrefs.GetInt("mainMoney");
        // "n0" adds group separators and no decimals, e.g. 19900 becomes "19,900" in a culture
        // that groups with commas.
        moneyString = money.ToString("n0");
        moneyText.text = moneyString;
        moneyText2.text = moneyString;

        // spendMoney stores the repair of car index 10 under this key, so on reload the scene
        // shows the repaired layout instead of the wreck.
        if(PlayerPrefs.GetInt("isDaciaRepaired") == 1)
        {
            wreckedCar.SetActive(false);
            floorDecals.SetActive(false);
            floorDecals_whitoutWrecked.SetActive(true);
        }

        // The side blur camera runs only at graph level 2; the closing paths re-enable it only
        // when the level is exactly 2.
        if(PlayerPrefs.GetFloat("graphLevel") < 2)
        {
            sideBlurredCam.SetActive(false);
        }
    }
    /// <summary>
    /// Info-only mode of the shared panel: only OK is shown, with no Yes/No or price. The game
    /// pauses until closeInfo runs.
    /// </summary>
    public void openInfo()
    {
        okButton.SetActive(true);
        yesButton.SetActive(false);
        noButton.SetActive(false);
        priceObj2.SetActive(false);
        MoneyObj.SetActive(false);
        MoneyObj2.SetActive(false);
        blurredCam.SetActive(true);
        infoMenu.SetActive(true);
        garageMenu.SetActive(false);
        sideBlurredCam.SetActive(false);
        sideImage.SetActive(false);
        sideImage2.SetActive(false);
        Time.timeScale = 0f;
    }
    /// <summary>
    /// Undoes openInfo and resumes time. Only sideImage2 is shown again; sideImage stays hidden.
    /// </summary>
    public void closeInfo()
    {
        blurredCam.SetActive(false);
        infoMenu.SetActive(false);
        garageMenu.SetActive(true);
        MoneyObj2.SetActive(true);
        if(PlayerPrefs.GetFloat("graphLevel") == 2)
        {
            sideBlurredCam.SetActive(true);
        }
        sideImage2.SetActive(true);
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Purchase mode of the shared panel: Yes/No and the price are shown in place of OK, and the
    /// game is paused until notBuy or a successful spendMoney.
    /// </summary>
    public void Buy()
    {
        MoneyObj.SetActive(false);
        MoneyObj2.SetActive(false);
        blurredCam.SetActive(true);
        infoMenu.SetActive(true);
        okButton.SetActive(false);
        yesButton.SetActive(true);
        noButton.SetActive(true);
        priceObj2.SetActive(true);
        garageMenu.SetActive(false);
        sideBlurredCam.SetActive(false);
        sideImage.SetActive(false);
        sideImage2.SetActive(false);

        // Index of the selected car. spendMoney reads the same key, so it must not change between
        // Buy and spendMoney.
        int carNum = PlayerPrefs.GetInt("carInGame");

        // The price is cached in the field so that spendMoney charges the amount shown here.
        price = cam_fg.GetComponent<tesztScript>().carPrice(carNum);
        carPrice.text = price.ToString("n0");

        carName.text = cam_fg.GetComponent<tesztScript>().carName(carNum);

        // Spec texts are fixed strings per index 0 to 10; any other index leaves the labels as
        // they were.
        if (PlayerPrefs.GetInt("carInGame") == 0)
        {
            displacement.text = "1,600";
            power.text = "160 at 7,000";
            torque.text = "200 at 5500";
            acceleration.text = "970";
            topSpeed.text = "220";
            deceleration.text = "45,3";
        }
        else if (PlayerPrefs.GetInt("carInGame") == 1)
        {
            displacement.text = "5,500";
            power.text = "190 at 4,900";
            torque.text = "402 at 3,200";
            acceleration.text = "1,250";
            topSpeed.text = "220";
            deceleration.text = "45,3";
        }
        else if (PlayerPrefs.GetInt("carInGame") == 2)
        {
            displacement.text = "1,147";
            power.text = "110 at 6,800";
            torque.text = "147 at 4,500";
            acceleration.text = "950";
            topSpeed.text = "258";
            deceleration.text = "36,5";
        }
        else if (PlayerPrefs.GetInt("carInGame") == 3)
        {
            displacement.text = "997";
            power.text = "90 at 6,800";
            torque.text = "120 at 4,500";
            acceleration.text = "670";
            topSpeed.text = "237";
            deceleration.text = "33,5";
        }
        else if (PlayerPrefs.GetInt("carInGame") == 4)
        {
            displacement.text = "1,500";
            power.text = "150 at 6,700";
            torque.text = "170 at 5,500";
            acceleration.text = "950";
            topSpeed.text = "237";
            deceleration.text = "33,5";
        }
        else if (PlayerPrefs.GetInt("carInGame") == 5)
        {
            displacement.text = "1,568";
            power.text = "175 at 8,000";
            torque.text = "180 at 6,200";
            acceleration.text = "1,000";
            topSpeed.text = "237";
            deceleration.text = "33,5";
        }
        else if (PlayerPrefs.GetInt("carInGame") == 6)
        {
            displacement.text = "1,196";
            power.text = "110 at 5,200";
            torque.text = "143 at 4,700";
            acceleration.text = "740";
            topSpeed.text = "237";
            deceleration.text = "33,5";
        }
        else if (PlayerPrefs.GetInt("carInGame") == 7)
        {
            displacement.text = "1,345";
            power.text = "130 at 7,000";
            torque.text = "155 at 6,500";
            acceleration.text = "825";
            topSpeed.text = "237";
            deceleration.text = "33,5";
        }
        else if (PlayerPrefs.GetInt("carInGame") == 8)
        {
            displacement.text = "812";
            power.text = "80 at 7,000";
            torque.text = "108 at 6500";
            acceleration.text = "675";
            topSpeed.text = "237";
            deceleration.text = "33,5";
        }
        else if (PlayerPrefs.GetInt("carInGame") == 9)
        {
            displacement.text = "1,379";
            power.text = "114 at 6000";
            torque.text = "150 at 3800";
            acceleration.text = "750";
            topSpeed.text = "237";
            deceleration.text = "33,5";
        }
        else if (PlayerPrefs.GetInt("carInGame") == 10)
        {
            displacement.text = "2,135";
            power.text = "400 at 6,800";
            torque.text = "500 at 3,500";
            acceleration.text = "1,300";
            topSpeed.text = "237";
            deceleration.text = "33,5";
        }


        Time.timeScale = 0f;
    }
    /// <summary>
    /// Same as closeInfo, but it also hides the insufficient-funds message, so it dismisses that
    /// state as well.
    /// </summary>
    public void notBuy()
    {
        blurredCam.SetActive(false);
        infoMenu.SetActive(false);
        garageMenu.SetActive(true);
        MoneyObj2.SetActive(true);
        if (PlayerPrefs.GetFloat("graphLevel") == 2)
        {
            sideBlurredCam.SetActive(true);
        }
        sideImage2.SetActive(true);
        Time.timeScale = 1f;

        NotEnoughMoney.SetActive(false);
    }
    /// <summary>
    /// Charges the price cached by Buy if the stored balance covers it, records ownership for the
    /// selected car and returns to the garage. Otherwise it only shows NotEnoughMoney.
    /// </summary>
    public void spendMoney()
    {
        // Re-read from preferences so the check uses the saved balance and not a stale field.
        money = PlayerPrefs.GetInt("mainMoney");
        // Equal amounts are allowed, e.g. price 19900 with balance 19900 leaves 0.
        if (price <= money)
        {
            // Every branch below follows the same pattern and differs only in the ownership key
            // and the buttons it hides. E.g. balance 19900 with price 15000 saves and shows 4900.
            if (PlayerPrefs.GetInt("carInGame") == 0)
            {
                money = money - price;
                PlayerPrefs.SetInt("mainMoney", money);
                PlayerPrefs.SetInt("isVftsBought", 1);
                moneyString = money.ToString("n0");
                moneyText.text = moneyString;
                moneyText2.text = moneyString;
                padlock.SetActive(false);
                blurredCam.SetActive(false);
                infoMenu.SetActive(false);
                garageMenu.SetActive(true);
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    sideBlurredCam.SetActive(true);
                }
                sideImage2.SetActive(true);
                buyButton.SetActive(false);
                useButton.SetActive(true);
                Time.timeScale = 1f;
            }
            if (PlayerPrefs.GetInt("carInGame") == 1)
            {
                money = money - price;
                PlayerPrefs.SetInt("mainMoney", money);
                PlayerPrefs.SetInt("isVolgaBought", 1);
                moneyString = money.ToString("n0");
                moneyText.text = moneyString;
                moneyText2.text = moneyString;
                padlock.SetActive(false);
                blurredCam.SetActive(false);
                infoMenu.SetActive(false);
                garageMenu.SetActive(true);
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    sideBlurredCam.SetActive(true);
                }
                sideImage2.SetActive(true);
                buyButton.SetActive(false);
                useButton.SetActive(true);
                Time.timeScale = 1f;
            }
            if (PlayerPrefs.GetInt("carInGame") == 2)
            {
                money = money - price;
                PlayerPrefs.SetInt("mainMoney", money);
                PlayerPrefs.SetInt("isWarnyuBought", 1);
                moneyString = money.ToString("n0");
                moneyText.text = moneyString;
                moneyText2.text = moneyString;
                padlock.SetActive(false);
                blurredCam.SetActive(false);
                infoMenu.SetActive(false);
                garageMenu.SetActive(true);
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    sideBlurredCam.SetActive(true);
                }
                sideImage2.SetActive(true);
                buyButton.SetActive(false);
                useButton.SetActive(true);
                Time.timeScale = 1f;
            }
            if (PlayerPrefs.GetInt("carInGame") == 3)
            {
                money = money - price;
                PlayerPrefs.SetInt("mainMoney", money);
                PlayerPrefs.SetInt("ismelkusBought", 1);
                moneyString = money.ToString("n0");
                moneyText.text = moneyString;
                moneyText2.text = moneyString;
                padlock.SetActive(false);
                blurredCam.SetActive(false);
                infoMenu.SetActive(false);
                garageMenu.SetActive(true);
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    sideBlurredCam.SetActive(true);
                }
                sideImage2.SetActive(true);
                buyButton.SetActive(false);
                // Indices 3 to 10 also hide the repair button; indices 0 to 2 leave it alone.
                repairButton.SetActive(false);
                useButton.SetActive(true);
                Time.timeScale = 1f;
            }
            if (PlayerPrefs.GetInt("carInGame") == 4)
            {
                money = money - price;
                PlayerPrefs.SetInt("mainMoney", money);
                PlayerPrefs.SetInt("isGombszemuBought", 1);
                moneyString = money.ToString("n0");
                moneyText.text = moneyString;
                moneyText2.text = moneyString;
                padlock.SetActive(false);
                blurredCam.SetActive(false);
                infoMenu.SetActive(false);
                garageMenu.SetActive(true);
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    sideBlurredCam.SetActive(true);
                }
                sideImage2.SetActive(true);
                buyButton.SetActive(false);
                repairButton.SetActive(false);
                useButton.SetActive(true);
                Time.timeScale = 1f;
            }
            if (PlayerPrefs.GetInt("carInGame") == 5)
            {
                money = money - price;
                PlayerPrefs.SetInt("mainMoney", money);
                PlayerPrefs.SetInt("isRapidBought", 1);
                moneyString = money.ToString("n0");
                moneyText.text = moneyString;
                moneyText2.text = moneyString;
                padlock.SetActive(false);
                blurredCam.SetActive(false);
                infoMenu.SetActive(false);
                garageMenu.SetActive(true);
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    sideBlurredCam.SetActive(true);
                }
                sideImage2.SetActive(true);
                buyButton.SetActive(false);
                repairButton.SetActive(false);
                useButton.SetActive(true);
                Time.timeScale = 1f;
            }
            if (PlayerPrefs.GetInt("carInGame") == 6)
            {
                money = money - price;
                PlayerPrefs.SetInt("mainMoney", money);
                PlayerPrefs.SetInt("isZapiBought", 1);
                moneyString = money.ToString("n0");
                moneyText.text = moneyString;
                moneyText2.text = moneyString;
                padlock.SetActive(false);
                blurredCam.SetActive(false);
                infoMenu.SetActive(false);
                garageMenu.SetActive(true);
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    sideBlurredCam.SetActive(true);
                }
                sideImage2.SetActive(true);
                buyButton.SetActive(false);
                repairButton.SetActive(false);
                useButton.SetActive(true);
                Time.timeScale = 1f;
            }
            if (PlayerPrefs.GetInt("carInGame") == 7)
            {
                money = money - price;
                PlayerPrefs.SetInt("mainMoney", money);
                PlayerPrefs.SetInt("isZastavaBought", 1);
                moneyString = money.ToString("n0");
                moneyText.text = moneyString;
                moneyText2.text = moneyString;
                padlock.SetActive(false);
                blurredCam.SetActive(false);
                infoMenu.SetActive(false);
                garageMenu.SetActive(true);
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    sideBlurredCam.SetActive(true);
                }
                sideImage2.SetActive(true);
                buyButton.SetActive(false);
                repairButton.SetActive(false);
                useButton.SetActive(true);
                Time.timeScale = 1f;
            }
            if (PlayerPrefs.GetInt("carInGame") == 8)
            {
                money = money - price;
                PlayerPrefs.SetInt("mainMoney", money);
                PlayerPrefs.SetInt("is800RSBought", 1);
                moneyString = money.ToString("n0");
                moneyText.text = moneyString;
                moneyText2.text = moneyString;
                padlock.SetActive(false);
                blurredCam.SetActive(false);
                infoMenu.SetActive(false);
                garageMenu.SetActive(true);
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    sideBlurredCam.SetActive(true);
                }
                sideImage2.SetActive(true);
                buyButton.SetActive(false);
                repairButton.SetActive(false);
                useButton.SetActive(true);
                Time.timeScale = 1f;
            }
            if (PlayerPrefs.GetInt("carInGame") == 9)
            {
                money = money - price;
                PlayerPrefs.SetInt("mainMoney", money);
                PlayerPrefs.SetInt("isKombiTrabiBought", 1);
                moneyString = money.ToString("n0");
                moneyText.text = moneyString;
                moneyText2.text = moneyString;
                padlock.SetActive(false);
                blurredCam.SetActive(false);
                infoMenu.SetActive(false);
                garageMenu.SetActive(true);
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    sideBlurredCam.SetActive(true);
                }
                sideImage2.SetActive(true);
                buyButton.SetActive(false);
                repairButton.SetActive(false);
                useButton.SetActive(true);
                Time.timeScale = 1f;
            }
            // Index 10 is a repair, not a purchase: it sets isDaciaRepaired and swaps the wrecked
            // car and decals just as Awake does on reload.
            if (PlayerPrefs.GetInt("carInGame") == 10)
            {
                money = money - price;
                PlayerPrefs.SetInt("mainMoney", money);
                PlayerPrefs.SetInt("isDaciaRepaired", 1);
                moneyString = money.ToString("n0");
                moneyText.text = moneyString;
                moneyText2.text = moneyString;
                padlock.SetActive(false);
                blurredCam.SetActive(false);
                infoMenu.SetActive(false);
                garageMenu.SetActive(true);
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    sideBlurredCam.SetActive(true);
                }
                sideImage2.SetActive(true);
                buyButton.SetActive(false);
                repairButton.SetActive(false);
                wreckedCar.SetActive(false);
                floorDecals.SetActive(false);
                floorDecals_whitoutWrecked.SetActive(true);
                useButton.SetActive(true);
                Time.timeScale = 1f;
            }

            // Runs after every affordable call, even when the index matched no branch and nothing
            // was charged.
            priceObj.SetActive(false);
            MoneyObj2.SetActive(true);
        }
        else
        {
            // The panel stays open and time stays paused; notBuy or BuyCoins dismisses the
            // message.
            NotEnoughMoney.SetActive(true);
        }
    }
    /// <summary>
    /// Swaps the info panel for the coin menu and records 2 under "tuningOrCar".
    /// </summary>
    public void BuyCoins()
    {
        NotEnoughMoney.SetActive(false);
        infoMenu.SetActive(false);
        BuyCoinsMenu.SetActive(true);
        PlayerPrefs.SetInt("tuningOrCar", 2);
    }
}
