/*
 * Runs a Unity menu scene for a car game. It moves between the main, garage, tuning, driver
 * (helmet), map and single- or multiplayer panels by switching GameObjects on and off and
 * cross-fading camera clips on one Animation component. Lasting state is kept in PlayerPrefs:
 * carInGame is the garage car, toLoad is the map id from 3 to 8, per-item flags mark cars and
 * helmets as bought, repaired or wrecked, and mainMoney and coolMoney hold the two currencies.
 * Awake sets that state up, then Unity calls Start. After that, UI buttons call the public
 * methods, CarInstantiate reloads the model whenever carInGame changes, and the
 * single/multiplayer, modify and driver menus first reset isWreckedBool and call carWreckChecker.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using VoxelBusters.NativePlugins;
using VoxelBusters.NativePlugins.UI;

public class tesztScript : MonoBehaviour
{
    
    public const string ColorProp = "pc";

    public Text MapNameText;
    public GameObject screenshotButton;

    //MAin variables
    public GameObject OptionsButton;
    public GameObject OptionsButton2;
    public GameObject car;                                       //the car object
    public Animation anim;                                       //the animation

    //wrecked
    private Animation wreckedPanelAnim;
    

    public GameObject mainMenu;                                  //origi main menu
    public GameObject mainMenu2;                                  //between main menu and bonus
    public GameObject singleOrMulti;
    public GameObject MP_Menu;
    public GameObject MP_Menu2;
    public GameObject MP_Friends;
    public GameObject NameFirst;
    public GameObject wrongName;

    public GameObject SideBlurredCam;

    public GameObject mapMenu;                                  //origi map menu
    public GameObject mapMenu2;                                 //gearbox menu
    public GameObject tuningMenu;
    public GameObject modifyMenu;

    //maps
    public GameObject monza;
    public GameObject hill;
    public GameObject hun;
    public GameObject austria;
    public GameObject belga;
    public GameObject germ;

    /// <summary>
    /// Working copy of the map id, between 3 and 8. Awake, nextMap and prevMap re-read it from the
    /// toLoad PlayerPrefs key before using it, so its value between calls does not matter.
    /// </summary>
    private int sceneToChangeTo = 3;

    //car changing
    private int whichCar;                                       //To know which car the player has
    public GameObject garageMenu;
    public GameObject buyButton;
    public GameObject useButton;
    public GameObject repairButton;
    public GameObject priceObj;
    public Text priceText;

    public GameObject CarDotsMain;
    public GameObject CarDots1;
    public GameObject CarDots2;
    public GameObject CarDots3;

    public GameObject padlock;

    //intro
    public GameObject intro;


    //textures
    public GameObject sideImage;
    public GameObject sideImage2;
    public GameObject moneyBut;
    public GameObject moneyBut2;

    //tuning changes
    public GameObject TuningCanvas;
    public GameObject tyreMenu;


    //car wrecksss
    public GameObject isWrecked;
    /// <summary>
    /// Component on the isWrecked panel. CarInstantiate uses it to reset colours each time a car is
    /// shown.
    /// </summary>
    CarWreckCounter carwreckcounter;
    /// <summary>
    /// Set only by carWreckChecker and only to true. Every caller clears it first and reads it
    /// right after.
    /// </summary>
    bool isWreckedBool;

    //mp
    public Text player_name_mp;

    //driver
    public GameObject driverMenu;
    public GameObject buyHelmetMenu;
    public GameObject useHelmetButton;
    public GameObject buyHelmetButton;
    public GameObject helmetPrice;
    public Text helmetPriceText;
    public Text helmetPriceText2;
    public GameObject notEnoughMoney_helmet;
    public GameObject HelmetCoolMoneyImage;
    public Text mainMoneyText;
    public Text coolMoneyText;
    public GameObject buyCoinsMenu;
    public GameObject fadedCam;

    public GameObject GameCenterButton;

    public Text carNameText;

    public Transform carDots;

    /// <summary>
    /// True only while car 10 is shown unrepaired. The delayed Waiting coroutine checks it before
    /// loading that model, and CarInstantiate clears it on every car switch.
    /// </summary>
    private bool can_load_dacia=true;

    public GameObject PlayMultiInfo;

    //HELMETS
    public GameObject[] helmets;
    /// <summary>
    /// Current helmet being browsed, from -1 up to helmets.Length-1. It is saved to the whichHelmet
    /// key only by useHelmet or a purchase.
    /// </summary>
    int whichHelmet;
    /// <summary>
    /// Helmet that was worn when the driver menu opened. closeDriver falls back to it.
    /// </summary>
    int origiHelmet;
    /// <summary>
    /// Main-money price of the helmet on screen, stored by helmetPriceSetter for buyHelmet_yes.
    /// When it is 0, cool_price_helmet is the price instead.
    /// </summary>
    int price_helmet;
    int cool_price_helmet;

    void Start()
    {
        // Unity calls Awake before Start. So this hides the button even when the car 0 or car 9
        // branch of CarInstantiate showed it during Awake.
        screenshotButton.SetActive(false);
	}
    
    void Awake()
    {
        // Must run before CarInstantiate below. It replaces carInGame with an owned car, so the
        // scene never opens on a locked car.
        PlayerPrefs.SetInt("carInGame",isCarBought());

        //Get references
        anim = GetComponent<Animation>();
        // Both references come from the isWrecked panel. carWreckChecker later switches that panel
        // on and off, so it must be assigned in the scene.
        wreckedPanelAnim = isWrecked.GetComponent<Animation>();
        carwreckcounter = isWrecked.GetComponent<CarWreckCounter>();

        sceneToChangeTo = PlayerPrefs.GetInt("lastLoadedMap");
        // Ids 0 and 9 fall back to map 3. A missing key reads as 0. Any other stored id is kept,
        // and setMapImages shows no map image for ids outside 3 to 8.
        if (sceneToChangeTo == 0 || sceneToChangeTo == 9)
        {
            sceneToChangeTo = 3;
        }
        // Writes the result back to toLoad, because nextMap and prevMap step from toLoad rather
        // than from lastLoadedMap.
        PlayerPrefs.SetInt("toLoad", sceneToChangeTo);
        setMapImages(sceneToChangeTo);



        //MULTIPLAYER Suggestion
        if (PlayerPrefs.GetInt("is_tutorial_finished") == 2)
        {
            if(Random.Range(0, 10) == 1)
            {
                PlayMultiInfo.SetActive(true);
            }
        }

        // A value of 1 is set when the tutorial starts from the intro. The next Awake turns it
        // into 2 and shows the multiplayer hint once for sure; after that only the random chance
        // above applies.
        if (PlayerPrefs.GetInt("is_tutorial_finished") == 1)
        {
            PlayerPrefs.SetInt("is_tutorial_finished", 2);
            PlayMultiInfo.SetActive(true);
        }

        //Check intro
		if (PlayerPrefs.GetInt("isIntroEnabled")==1)
		{
			//if the intro should be on:
			AudioListener.volume=0;

			PlayerPrefs.SetInt("isIntroEnabled",0);
			intro.SetActive(true);

            // The 20-second delay gives the intro time to play before the button can appear. The
            // button still appears only if a main menu is active by then.
            StartCoroutine(GameCenterButtonActivation(20f));

            //TUTORIAL enable
            if (PlayerPrefs.GetInt("is_tutorial_finished") == 0)
            {
                PlayerPrefs.SetInt("is_tutorial_finished", 1);

                StartCoroutine(startTutorial());
            }

		}
        //Otherwise skip the intro and show the menu directly
        else
        {
            // Without the intro, the second set of menu objects (OptionsButton2, mainMenu2,
            // moneyBut2, sideImage2) replaces the first set. The saved MenuMusic volume applies at
            // once.
            AudioListener.volume = PlayerPrefs.GetFloat("MenuMusic");
			OptionsButton.SetActive(false);
			mainMenu.SetActive(false);
			moneyBut.SetActive(false);
			sideImage.SetActive(false);
			intro.SetActive(false);
            OptionsButton2.SetActive(true);
            mainMenu2.SetActive(true);
            moneyBut2.SetActive(true);
            sideImage2.SetActive(true);
            StartCoroutine(GameCenterButtonActivation(2f));
        }
        // Loads the model for the carInGame value that isCarBought has just corrected.
        CarInstantiate();



        // For ids 3 to 5 this leaves the same single map image that setMapImages chose above. For
        // ids 6 to 8 it does nothing, so the choice made by setMapImages stands.
        if (sceneToChangeTo == 3)
        {
            monza.SetActive(true);
            hill.SetActive(false);
            hun.SetActive(false);
            germ.SetActive(false);
        }
        else if (sceneToChangeTo == 4)
        {
            monza.SetActive(false);
            hill.SetActive(true);
            hun.SetActive(false);
            germ.SetActive(false);
        }
        else if (sceneToChangeTo == 5)
        {
            monza.SetActive(false);
            hill.SetActive(false);
            hun.SetActive(true);
            germ.SetActive(false);
        }


        //HELMET THINGY
        if (PlayerPrefs.GetInt("isFirstGame") != 0)
        {
            whichHelmet = PlayerPrefs.GetInt("whichHelmet");
        }
        else
        {
            whichHelmet = -1;
        }

        // Shows the helmet model and sets the use/buy buttons for it, so the driver menu opens in
        // the right state.
        helmetSetter(whichHelmet);
    }

    /// <summary>
    /// Waits 13 seconds, which is scaled time and so pauses while Time.timeScale is 0. It then
    /// finds the object named "_manager" and enables its TutorialScriptMenu. Find returns null if
    /// no such object exists.
    /// </summary>
    IEnumerator startTutorial()
    {
        yield return new WaitForSeconds(13f);
        GameObject.Find("_manager").GetComponent<TutorialScriptMenu>().enabled = true;
    }

    IEnumerator GameCenterButtonActivation(float time)
    {
        yield return new WaitForSeconds(time);
        // Only on the main menu: the other screens hide the button, and it returns with the menu.
        if (mainMenu.activeSelf || mainMenu2.activeSelf)
        {
            GameCenterButton.SetActive(true);
        }
    }

    //Animation function to switch to the car changer menu
    public void CarChanger()
    {
        // Hides every main-menu control and the Game Center button, and shows the garage panel and
        // the screenshot button. The camera then cross-fades to the garage clip over 1.4 seconds.
        OptionsButton.SetActive(false);
        OptionsButton2.SetActive(false);
        GameCenterButton.SetActive(false);

        mainMenu.SetActive(false);
        mainMenu2.SetActive(false);
        garageMenu.SetActive(true);

        screenshotButton.SetActive(true);

        anim.CrossFade("garageAnim", 1.4f);
    }

    public void CarInstantiate()
    {
        // The wreck panel is reset and hidden first. carWreckChecker then shows it again only if
        // the newly selected car is marked wrecked, so the panel never carries over from the
        // previous car.
        carwreckcounter.setColorsBlack();

        isWrecked.SetActive(false);
        isWreckedBool = false;
        carWreckChecker();
        
        //Getting the ID of the car
        int car_int = PlayerPrefs.GetInt("carInGame");

        //Car name
        carNameText.text = carName(car_int);

        //Car price
        priceText.text = carPrice(car_int).ToString("n0");

        //Changing the rotator icons
        carDotChanger(car_int);

        // Cleared before the switch. A Waiting coroutine still pending from an earlier visit to
        // car 10 then finds it false and does not swap in that model after the player has moved
        // on. Only the unrepaired branch of case 10 sets it back to true.
        can_load_dacia = false;

        switch(car_int)
        {
            case 0:
                // Shown again, as for car 9, when the unrepaired car 10 that hid it is left.
                screenshotButton.SetActive(true);
                // Every branch that loads a model follows the same order. It destroys the current
                // car at once so two models never coexist, unloads assets nothing references any
                // more, and then instantiates the prefab of the given name from a Resources
                // folder.
                DestroyImmediate(car);
                Resources.UnloadUnusedAssets();
                car = Instantiate(Resources.Load("vfts2016")) as GameObject;

                repairButton.SetActive(false);

                // A 0 (or a missing key) means the car is not owned. Buy, padlock and price are
                // shown, and use is hidden; the owned case does the opposite.
                if (PlayerPrefs.GetInt("isVftsBought") == 0)
                {
                    useButton.SetActive(false);
                    buyButton.SetActive(true);

                    padlock.SetActive(true);
                    priceObj.SetActive(true);
                }
                else
                {
                    useButton.SetActive(true);
                    buyButton.SetActive(false);

                    padlock.SetActive(false);
                    priceObj.SetActive(false);
                }

                break;
            case 1:
                DestroyImmediate(car);
                Resources.UnloadUnusedAssets();
                car = Instantiate(Resources.Load("vga2")) as GameObject;

                if (PlayerPrefs.GetInt("isVolgaBought") == 0)
                {
                    useButton.SetActive(false);
                    buyButton.SetActive(true);

                    padlock.SetActive(true);
                    priceObj.SetActive(true);
                }
                else
                {
                    useButton.SetActive(true);
                    buyButton.SetActive(false);

                    padlock.SetActive(false);
                    priceObj.SetActive(false);
                }

                break;
            case 2:

                DestroyImmediate(car);
                Resources.UnloadUnusedAssets();
                car = Instantiate(Resources.Load("353")) as GameObject;

                if (PlayerPrefs.GetInt("isWarnyuBought") == 0)
                {
                    useButton.SetActive(false);
                    buyButton.SetActive(true);

                    padlock.SetActive(true);
                    priceObj.SetActive(true);
                }
                else
                {
                    useButton.SetActive(true);
                    buyButton.SetActive(false);

                    padlock.SetActive(false);
                    priceObj.SetActive(false);
                }

                break;
            case 3:

                DestroyImmediate(car);
                Resources.UnloadUnusedAssets();
                car = Instantiate(Resources.Load("melkuseresezer")) as GameObject;

                if (PlayerPrefs.GetInt("ismelkusBought") == 0)
                {
                    useButton.SetActive(false);
                    buyButton.SetActive(true);

                    padlock.SetActive(true);
                    priceObj.SetActive(true);
                }
                else
                {
                    useButton.SetActive(true);
                    buyButton.SetActive(false);

                    padlock.SetActive(false);
                    priceObj.SetActive(false);
                }

                break;
            case 4:

                DestroyImmediate(car);
                Resources.UnloadUnusedAssets();
                car = Instantiate(Resources.Load("gombos")) as GameObject;

                if (PlayerPrefs.GetInt("isGombszemuBought") == 0)
                {
                    useButton.SetActive(false);
                    repairButton.SetActive(false);
                    buyButton.SetActive(true);

                    padlock.SetActive(true);
                    priceObj.SetActive(true);
                }
                else
                {
                    useButton.SetActive(true);
                    repairButton.SetActive(false);
                    buyButton.SetActive(false);

                    padlock.SetActive(false);
                    priceObj.SetActive(false);
                }

                break;
            case 5:

                DestroyImmediate(car);
                Resources.UnloadUnusedAssets();
                car = Instantiate(Resources.Load("rapid")) as GameObject;

                if (PlayerPrefs.GetInt("isRapidBought") == 0)
                {
                    useButton.SetActive(false);
                    repairButton.SetActive(false);
                    buyButton.SetActive(true);

                    padlock.SetActive(true);
                    priceObj.SetActive(true);
                }
                else
                {
                    useButton.SetActive(true);
                    repairButton.SetActive(false);
                    buyButton.SetActive(false);

                    padlock.SetActive(false);
                    priceObj.SetActive(false);
                }


                break;
            case 6:
 
                DestroyImmediate(car);
                Resources.UnloadUnusedAssets();
                car = Instantiate(Resources.Load("zapiAsd")) as GameObject;

                if (PlayerPrefs.GetInt("isZapiBought") == 0)
                {
                    useButton.SetActive(false);
                    repairButton.SetActive(false);
                    buyButton.SetActive(true);

                    padlock.SetActive(true);
                    priceObj.SetActive(true);
                }
                else
                {
                    useButton.SetActive(true);
                    repairButton.SetActive(false);
                    buyButton.SetActive(false);

                    padlock.SetActive(false);
                    priceObj.SetActive(false);
                }


                break;
            case 7:

                DestroyImmediate(car);
                Resources.UnloadUnusedAssets();
                car = Instantiate(Resources.Load("zastava")) as GameObject;

                if (PlayerPrefs.GetInt("isZastavaBought") == 0)
                {
                    useButton.SetActive(false);
                    repairButton.SetActive(false);
                    buyButton.SetActive(true);

                    padlock.SetActive(true);
                    priceObj.SetActive(true);
                }
                else
                {
                    useButton.SetActive(true);
                    repairButton.SetActive(false);
                    buyButton.SetActive(false);

                    padlock.SetActive(false);
                    priceObj.SetActive(false);
                }

                break;
            case 8:

                DestroyImmediate(car);
                Resources.UnloadUnusedAssets();
                car = Instantiate(Resources.Load("800rs4")) as GameObject;

                if (PlayerPrefs.GetInt("is800RSBought") == 0)
                {
                    useButton.SetActive(false);
                    repairButton.SetActive(false);
                    buyButton.SetActive(true);

                    padlock.SetActive(true);
                    priceObj.SetActive(true);
                }
                else
                {
                    useButton.SetActive(true);
                    repairButton.SetActive(false);
                    buyButton.SetActive(false);

                    padlock.SetActive(false);
                    priceObj.SetActive(false);
                }

                break;
            case 9:
                screenshotButton.SetActive(true);
                DestroyImmediate(car);
                Resources.UnloadUnusedAssets();
                StopCoroutine(Waiting());
                car = Instantiate(Resources.Load("KombiTrabi")) as GameObject;

                if (PlayerPrefs.GetInt("isKombiTrabiBought") == 0)
                {
                    useButton.SetActive(false);
                    repairButton.SetActive(false);
                    buyButton.SetActive(true);

                    padlock.SetActive(true);
                    priceObj.SetActive(true);
                }
                else
                {
                    useButton.SetActive(true);
                    repairButton.SetActive(false);
                    buyButton.SetActive(false);

                    padlock.SetActive(false);
                    priceObj.SetActive(false);
                }

                break;
            case 10:
                
                // An unrepaired car 10 gets a repair button instead of a buy button. Its model is
                // swapped only after Waiting's 0.7-second delay, while the bloomOnOff clip plays,
                // so the previous car stays on screen until then.
                if (PlayerPrefs.GetInt("isDaciaRepaired") == 0)
                {
                    can_load_dacia = true;
                    StartCoroutine(Waiting());
                    anim.CrossFade("bloomOnOff", 1.4f);

                    useButton.SetActive(false);
                    buyButton.SetActive(false);
                    repairButton.SetActive(true);

                    padlock.SetActive(true);
                    priceObj.SetActive(true);
                    screenshotButton.SetActive(false);
                }
                else
                {
                    // Once repaired, car 10 loads immediately like the other cars and uses the
                    // regular garage camera clip.
                    DestroyImmediate(car);
                    Resources.UnloadUnusedAssets();
                    car = Instantiate(Resources.Load("cupeNew2")) as GameObject;

                    anim.CrossFade("garageAnim", 1.4f);
                    useButton.SetActive(true);
                    repairButton.SetActive(false);
                    buyButton.SetActive(false);

                    padlock.SetActive(false);
                    priceObj.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Returns the displayed price for a car id from 0 to 10. For example, 10 gives 100000, which
    /// the "n0" format shows with group separators and no decimals. Any other id returns 0.
    /// </summary>
    public int carPrice(int car_int)
    {
        int price_toreturn=0;

        switch(car_int)
        {
            case 0:
                price_toreturn = 17000;
                break;
            case 1:
                price_toreturn = 24000;
                break;
            case 2:
                price_toreturn = 25000;
                break;
            case 3:
                price_toreturn = 40000;
                break;
            case 4:
                price_toreturn = 15500;
                break;
            case 5:
                price_toreturn = 24750;
                break;
            case 6:
                price_toreturn = 20000;
                break;
            case 7:
                price_toreturn = 23500;
                break;
            case 8:
                price_toreturn = 20300;
                break;
            case 9:
                price_toreturn = 28000;
                break;
            case 10:
                price_toreturn = 100000;
                break;
        }

        return price_toreturn;

    }

    /// <summary>
    /// Maps car ids 0 to 10 to the label shown in the garage. Any other id gives an empty string.
    /// </summary>
    public string carName(int car_int)
    {
        string name=string.Empty;

        switch (car_int)
        {
            case 0:
                name = "VFtS";
                break;
            case 1:
                name = "VGA";
                break;
            case 2:
                name = "WARNYU";
                break;
            case 3:
                name = "RS1000";
                break;
            case 4:
                name = "G0Mb0S";
                break;
            case 5:
                name = "RAPID";
                break;
            case 6:
                name = "ZAPI";
                break;
            case 7:
                name = "ZAStA";
                break;
            case 8:
                name = "t800";
                break;
            case 9:
                name = "KtR";
                break;
            case 10:
                name = "M0NStr";
                break;
        }
        return name;
    }

    /// <summary>
    /// Uses the wreck keys, which are named differently from the bought keys used by CarInstantiate
    /// and isCarBought. Any value of 1 or more counts as wrecked. It only ever sets the flag and
    /// panel on, never off, so callers must reset isWreckedBool beforehand.
    /// </summary>
    void carWreckChecker()
    {
        switch(PlayerPrefs.GetInt("carInGame"))
        {
            case 0:
                {
                    if (PlayerPrefs.GetInt("isVftsWrecked") >= 1)
                    {
                        isWrecked.SetActive(true);
                        isWreckedBool = true;
                    }
                }
                break;
            case 1:
                {
                    if (PlayerPrefs.GetInt("isVgaWrecked") >= 1)
                    {
                        isWrecked.SetActive(true);
                        isWreckedBool = true;
                    }
                }
                break;
            case 2:
                {
                    if (PlayerPrefs.GetInt("isWarnyuWrecked") >= 1)
                    {
                        isWrecked.SetActive(true);
                        isWreckedBool = true;
                    }
                }
                break;
            case 3:
                {
                    if (PlayerPrefs.GetInt("ismelkusWrecked") >= 1)
                    {
                        isWrecked.SetActive(true);
                        isWreckedBool = true;
                    }
                }
                break;
            case 4:
                {
                    if (PlayerPrefs.GetInt("isGombosWrecked") >= 1)
                    {
                        isWrecked.SetActive(true);
                        isWreckedBool = true;
                    }
                }
                break;
            case 5:
                {
                    if (PlayerPrefs.GetInt("isRapidWrecked") >= 1)
                    {
                        isWrecked.SetActive(true);
                        isWreckedBool = true;
                    }
                }
                break;
            case 6:
                {
                    if (PlayerPrefs.GetInt("isZaporoWrecked") >= 1)
                    {
                        isWrecked.SetActive(true);
                        isWreckedBool = true;
                    }
                }
                break;
            case 7:
                {
                    if (PlayerPrefs.GetInt("isZastaWrecked") >= 1)
                    {
                        isWrecked.SetActive(true);
                        isWreckedBool = true;
                    }
                }
                break;
            case 8:
                {
                    if (PlayerPrefs.GetInt("isT800Wrecked") >= 1)
                    {
                        isWrecked.SetActive(true);
                        isWreckedBool = true;
                    }
                }
                break;
            case 9:
                {
                    if (PlayerPrefs.GetInt("isKTrabiWrecked") >= 1)
                    {
                        isWrecked.SetActive(true);
                        isWreckedBool = true;
                    }
                }
                break;
            case 10:
                {
                    if (PlayerPrefs.GetInt("isDaciaWrecked") >= 1)
                    {
                        isWrecked.SetActive(true);
                        isWreckedBool = true;
                    }
                }
                break;

        }
    }

    /// <summary>
    /// Started only from the unrepaired car 10 branch. After 0.7 seconds of scaled time it replaces
    /// the car only if can_load_dacia is still true, meaning car 10 is still the one selected.
    /// </summary>
    IEnumerator Waiting()
    {
        //Only load dacia if it should
        yield return new WaitForSeconds(0.7f);
        if (can_load_dacia)
        {
            DestroyImmediate(car);
            Resources.UnloadUnusedAssets();
            car = Instantiate(Resources.Load("cupeNew2")) as GameObject;
        }
        
    }

    /// <summary>
    /// Cars 3, 5 and 6 use the melkus clip and turn CameraRotate off while it plays, and
    /// AnimFromMelkusTuning turns it back on. Car 10 uses bloomOff, and every other car uses the
    /// tyre clip.
    /// </summary>
    public void AnimToMelkus()
    {
        if (PlayerPrefs.GetInt("carInGame") == 3 || PlayerPrefs.GetInt("carInGame") == 5 || PlayerPrefs.GetInt("carInGame") == 6)
        {
            gameObject.GetComponent<CameraRotate>().enabled = false;
            anim.CrossFade("melkus", 1.4f);
        }
        else if(PlayerPrefs.GetInt("carInGame") == 10)
        {
            anim.CrossFade("bloomOff", 1.5f);
        }
        else
        {
            anim.CrossFade("tyre", 1.5f);
        }
    }

    public void AnimFromMelkusTuning()
    {
        // Restores the rotation control turned off by AnimToMelkus or openCabalaMenu, then returns
        // the camera to the tuning view.
        gameObject.GetComponent<CameraRotate>().enabled = true;
        anim.CrossFade("tuningCam", 1.4f);
    }
    //When you press the right button, the next carID is selected, and the previous animation get played
    public void nextCar()
    {
        whichCar = PlayerPrefs.GetInt("carInGame");

        //Making sure that you can only go up to 10
        whichCar += 1;

        // Wraps past the last id, for example 10 + 1 = 11, which is saved as 0. carInGame must be
        // written before CarInstantiate, because that method reads it back.
        if(whichCar <= 10)
        {
            PlayerPrefs.SetInt("carInGame", whichCar);
        }
        else
        {
            PlayerPrefs.SetInt("carInGame", 0);
        }

        anim.CrossFade("garageAnim", 1.4f);
        CarInstantiate();
    }

    //When you press the left button, the previous carID is selected, and the next animation get played
    public void prevCar()
    {
        whichCar = PlayerPrefs.GetInt("carInGame");

        //Making sure that you can only go down to 0
        whichCar -= 1;

        // Wraps below the first id, for example 0 - 1 = -1, which is saved as 10. The order of
        // save and reload is the same as in nextCar.
        if (whichCar >= 0)
        {
            PlayerPrefs.SetInt("carInGame", whichCar);
        }
        else
        {
            PlayerPrefs.SetInt("carInGame", 10);
        }

        anim.CrossFade("garageAnim", 1.4f);
        CarInstantiate();
    }
    //The car dot icons
    void carDotChanger(int car)
    {
        // Every child dot is reset to normal scale, then the dot at the car's index is doubled. If
        // carDots has fewer children than the id, no dot is enlarged.
        for (int i = 0; i < carDots.childCount; i++)
        {
            carDots.GetChild(i).localScale = new Vector3(1, 1, 1);

            if (i == car)
            {
                carDots.GetChild(i).localScale = new Vector3(2f, 2f, 2f);
            }
        }
    }
    //buy button stuff
    public void buyCar()
    {

        // Only switches panels and the camera back to the main menu. This method writes no
        // PlayerPrefs and spends no money.
        OptionsButton2.SetActive(true);
        GameCenterButton.SetActive(true);
        screenshotButton.SetActive(false);

        mainMenu2.SetActive(true);
        garageMenu.SetActive(false);

        anim.CrossFade("camera_pan_slow2", 1.4f);
    }

    //function called when you press the next button
    public void chooseSinglOrMP()
    {
        // Reset first because carWreckChecker can only set the flag. A wrecked car plays the
        // warning panel animation instead of opening the mode choice.
        isWreckedBool = false;
        carWreckChecker();

        if(isWreckedBool == false)
        {
            OptionsButton.SetActive(false);
            OptionsButton2.SetActive(false);

            mainMenu.SetActive(false);
            mainMenu2.SetActive(false);
            singleOrMulti.SetActive(true);

            GameCenterButton.SetActive(false);
        }
        else
        {
            wreckedPanelAnim.Play("wreckedcarpanel");
        }
    }

    //Car bought
    int isCarBought()
    {
        // If the current car is owned, its id is returned unchanged. Otherwise the fallback scan
        // below runs in id order and each later owned car overwrites the earlier one, so the
        // highest owned id wins. If none is owned, 0 is returned. Example: carInGame 4 not owned,
        // with cars 0 and 5 owned, returns 5.
        int carID = PlayerPrefs.GetInt("carInGame");
        bool isBoughtBool = true;
        int whichIsBought = 0;

        switch (carID)
        {
            case 0:
                if (PlayerPrefs.GetInt("isVftsBought") == 0)
                {
                    isBoughtBool = false;
                }
                break;
            case 1:
                if (PlayerPrefs.GetInt("isVolgaBought") == 0)
                {
                    isBoughtBool = false;
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("isWarnyuBought") == 0)
                {
                    isBoughtBool = false;
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("ismelkusBought") == 0)
                {
                    isBoughtBool = false;
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("isGombszemuBought") == 0)
                {
                    isBoughtBool = false;
                }
                break;
            case 5:
                if (PlayerPrefs.GetInt("isRapidBought") == 0)
                {
                    isBoughtBool = false;
                }
                break;
            case 6:
                if (PlayerPrefs.GetInt("isZapiBought") == 0)
                {
                    isBoughtBool = false;
                }
                break;
            case 7:
                if (PlayerPrefs.GetInt("isZastavaBought") == 0)
                {
                    isBoughtBool = false;
                }
                break;
            case 8:
                if (PlayerPrefs.GetInt("is800RSBought") == 0)
                {
                    isBoughtBool = false;
                }
                break;
            case 9:
                if (PlayerPrefs.GetInt("isKombiTrabiBought") == 0)
                {
                    isBoughtBool = false;
                }
                break;
            case 10:
                // Car 10 counts as owned when it has been repaired, not bought.
                if (PlayerPrefs.GetInt("isDaciaRepaired") == 0)
                {
                    isBoughtBool = false;
                }
                break;
        }
        //the "looped" car
        if (!isBoughtBool)
        {
            if (PlayerPrefs.GetInt("isVftsBought") == 1)
            {
                whichIsBought = 0;
            }
            if (PlayerPrefs.GetInt("isVolgaBought") == 1)
            {
                whichIsBought = 1;
            }
            if (PlayerPrefs.GetInt("isWarnyuBought") == 1)
            {
                whichIsBought = 2;
            }
            if (PlayerPrefs.GetInt("ismelkusBought") == 1)
            {
                whichIsBought = 3;
            }
            if (PlayerPrefs.GetInt("isGombszemuBought") == 1)
            {
                whichIsBought = 4;
            }
            if (PlayerPrefs.GetInt("isRapidBought") == 1)
            {
                whichIsBought = 5;
            }
            if (PlayerPrefs.GetInt("isZapiBought") == 1)
            {
                whichIsBought = 6;
            }
            if (PlayerPrefs.GetInt("isZastavaBought") == 1)
            {
                whichIsBought = 7;
            }
            if (PlayerPrefs.GetInt("is800RSBought") == 1)
            {
                whichIsBought = 8;
            }
            if (PlayerPrefs.GetInt("isKombiTrabiBought") == 1)
            {
                whichIsBought = 9;
            }
            if (PlayerPrefs.GetInt("isDaciaRepaired") == 1)
            {
                whichIsBought = 10;
            }
            carID = whichIsBought;
        }
        return carID;
    }

    public void backFromSPorMP()
    {
        singleOrMulti.SetActive(false);
        mainMenu2.SetActive(true);
        OptionsButton2.SetActive(true);
        moneyBut2.SetActive(true);
        GameCenterButton.SetActive(true);

        anim.CrossFade("camera_pan_slow2", 1.4f);
    }

    public void backFromMulti()
    {
        singleOrMulti.SetActive(true);
        sideImage2.SetActive(true);
        moneyBut2.SetActive(true);

        // The blurred side camera comes back only at graphics level 2, compared as an exact float.
        if (PlayerPrefs.GetFloat("graphLevel") == 2)
        {
            SideBlurredCam.SetActive(true);
        }
        MP_Menu.SetActive(false);
        MP_Menu2.SetActive(false);
        MP_Friends.SetActive(false);
        anim.CrossFade("camera_pan_slow2", 1.4f);

    }

    public void chooseSingle()
    {
        // Records single player in isMultiPlayer before the map screen opens; chooseMulti writes 1
        // instead.
        PlayerPrefs.SetInt("isMultiPlayer", 0);
        mapMenu.SetActive(true);
        singleOrMulti.SetActive(false);
        anim.CrossFade("mapAnim2", 2f);
    }

    public void chooseMulti()
    {
        PlayerPrefs.SetInt("isMultiPlayer", 1);
        singleOrMulti.SetActive(false);

        // With no saved name, a native one-field dialog asks for it, and
        // SingleFieldPromptDialogClosed handles the answer when it closes. The menu below opens
        // without waiting for the dialog.
        if (PlayerPrefs.GetString("playerName").Length == 0)
        {
            string[] buttons = {"Ok"};
            NPBinding.UI.ShowSingleFieldPromptDialogWithPlainText("ICR", "Enter Your Name", string.Empty, buttons, SingleFieldPromptDialogClosed);
        }
        else
        {
            player_name_mp.text = PlayerPrefs.GetString("playerName");
        }

        sideImage.SetActive(false);
        sideImage2.SetActive(false);
        moneyBut.SetActive(false);
        moneyBut2.SetActive(false);

        //Turn off the extra one
        SideBlurredCam.SetActive(false);
        MP_Menu.SetActive(true);
        MP_Menu2.SetActive(true);
        anim.CrossFade("mapAnim2", 2f);
    }

    private void SingleFieldPromptDialogClosed(string _buttonPressed, string _input)
    {
        // Which button was pressed is ignored; only the length of the text matters. Input of 6 or
        // more characters is accepted, and anything longer than 13 is cut to its first 13. For
        // example, a 15-character name keeps 13. Shorter input opens the dialog again with this
        // same callback, so it repeats until a valid name is entered.
        if (_input.Length >= 6)
        {
            if (_input.Length > 13)
            {
                _input = _input.Substring(0, 13);
            }
            // The accepted name goes to the Photon player name, the saved playerName key and the
            // multiplayer label together.
            PhotonNetwork.playerName = _input;
            PlayerPrefs.SetString("playerName", _input);

            player_name_mp.text = _input;
        }
        else
        {
            string[] buttons = { "Ok" };
            NPBinding.UI.ShowSingleFieldPromptDialogWithPlainText("ICR", "Enter Your Name\n(6 character minimum)", string.Empty, buttons, SingleFieldPromptDialogClosed);
        }

    }

    public void SaveNameFirst()
    {
        // Checks only the name already saved in PlayerPrefs, using the same 6-character minimum as
        // the dialog callback.
        if (PlayerPrefs.GetString("playerName").Length >= 6)
        {
            NameFirst.SetActive(false);
        }
        else
        {
            wrongName.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the same name dialog and callback as chooseMulti, so the same length rules apply.
    /// </summary>
    public void openNameSetter()
    {
        string[] buttons = { "Ok" };
        NPBinding.UI.ShowSingleFieldPromptDialogWithPlainText("ICR", "Enter Your Name", string.Empty, buttons, SingleFieldPromptDialogClosed);
    }

    //Animation function for turning it on for the map car selector screen
    public void mapChanger()
    {
        OptionsButton.SetActive(false);
        OptionsButton2.SetActive(false);

        mapMenu.SetActive(true);

        anim.CrossFade("mapAnim2", 2);

    }
    //Asssigning the next MapID
    public void nextMap()
    {
        // Stops at 8 instead of wrapping. For example, toLoad 8 gives 9, which is not saved, so
        // the stored map and its image stay unchanged.
        sceneToChangeTo = PlayerPrefs.GetInt("toLoad");

        sceneToChangeTo += 1;

        if (sceneToChangeTo <= 8)
        {
            PlayerPrefs.SetInt("toLoad", sceneToChangeTo);
            setMapImages(sceneToChangeTo);

        }
    }
    //Assigning the previous MapID
    public void prevMap()
    {
        // Stops at 3 instead of wrapping. Going below the first map leaves toLoad and the image
        // unchanged.
        sceneToChangeTo = PlayerPrefs.GetInt("toLoad");

        sceneToChangeTo -= 1;

        if (sceneToChangeTo >= 3)
        {
            PlayerPrefs.SetInt("toLoad", sceneToChangeTo);
            setMapImages(sceneToChangeTo);

        }
    }

    void setMapImages(int id)
    {
        Debug.Log("SET MAP IMAGES: " + id);
        // All six map images are hidden before one is shown, so at most one is visible. For ids
        // outside 3 to 8 none is shown and MapNameText keeps its old text.
        monza.SetActive(false);
        hill.SetActive(false);
        hun.SetActive(false);
        austria.SetActive(false);
        belga.SetActive(false);
        germ.SetActive(false);

        switch (id)
        {
            case 3:
                {
                    monza.SetActive(true);
                    MapNameText.text = "SweaR MasteR";

                }
                break;
            case 4:
                {
                    hill.SetActive(true);
                    MapNameText.text = "Hillclimb";
                }
                break;
            case 5:
                {
                    hun.SetActive(true);
                    MapNameText.text = "GulasRing";
                }
                break;
            case 6:
                {
                    austria.SetActive(true);
                    MapNameText.text = "HastaLaRing";
                }
                break;
            case 7:
                {
                    belga.SetActive(true);
                    MapNameText.text = "Ch0c0lateRign";
                }
                break;
            case 8:
                {
                    germ.SetActive(true);
                    MapNameText.text = "BierRaceTrack";
                }
                break;


        }
    }

    //Pressing play with the map selector
    public void playMap()
    {
        // Moves from the map list to the confirmation panel and plays the mapAnim camera clip.
        mapMenu.SetActive(false);
        mapMenu2.SetActive(true);

        anim.CrossFade("mapAnim", 1.2f);
    }
    //Back to the single or multiplayer choice
    public void backToMain()
    {
        singleOrMulti.SetActive(true);
        mapMenu.SetActive(false);

        anim.CrossFade("camera_pan_slow2", 1.4f);
    }

    //THE BIG PLAY BUTTON
    public void PlayMain()
    {
		// Clears isToMenu and loads build-index scene 2 asynchronously. The chosen map stays in
		// toLoad for whatever reads it next.
		PlayerPrefs.SetInt("isToMenu",0);
		SceneManager.LoadSceneAsync(2);
    }

    //BACK before proceeding with race (to the map selecting)
    public void BackToMapselect()
    {
        // Returns from the confirmation panel to the map list with the mapAnim2 clip, undoing
        // playMap.
        mapMenu2.SetActive(false);
        mapMenu.SetActive(true);

        anim.CrossFade("mapAnim2", 1.2f);

    }


    public void isExplodeChange()
    {
        // Swaps the modify panel for the tuning panel and writes 1 to isExplode. Closing with
        // backFromTuning writes 1 as well.
        modifyMenu.SetActive(false);
        tuningMenu.SetActive(true);
        PlayerPrefs.SetInt("isExplode", 1);
        //To avoid buggy interactions as of now
        TuningCanvas.SetActive(false);
    }

    public void backFromTuning()
    {
        // Shows the modify panel and the tuning canvas again.
        modifyMenu.SetActive(true);
        tuningMenu.SetActive(false);

        TuningCanvas.SetActive(true);
        PlayerPrefs.SetInt("isExplode",1);
    }

    //Go from the main menu to the modify menu
    public void openModifyMenu()
    {
        // Uses the same wreck check as chooseSinglOrMP. Only a drivable car opens the modify menu
        // with the tuning canvas and camera.
        isWreckedBool = false;
        carWreckChecker();

        if (!isWreckedBool)
        { 
            OptionsButton.SetActive(false);
            OptionsButton2.SetActive(false);
            GameCenterButton.SetActive(false);
            mainMenu.SetActive(false);
            mainMenu2.SetActive(false);
            TuningCanvas.SetActive(true);
            modifyMenu.SetActive(true);
            screenshotButton.SetActive(true);

            anim.CrossFade("tuningCam", 1f);
        }
        else
        {
            wreckedPanelAnim.Play("wreckedcarpanel");
        }
    }
    //Back TO MAIN MENU
    public void backFromModify()
    {
        // The 4-second cross-fade back to the main menu is longer than the 1-second fade used to
        // enter.
        OptionsButton2.SetActive(true);
        GameCenterButton.SetActive(true);
        mainMenu2.SetActive(true);
        modifyMenu.SetActive(false);
        TuningCanvas.SetActive(false);
        screenshotButton.SetActive(false);

        anim.CrossFade("camera_pan_slow2", 4f);
    }

    //Open the cabala menu
    public void openCabalaMenu()
    {
        //Open up the cabala
        anim.CrossFade("dashboardAnim", 1.4f);
        // The tuning canvas is hidden and CameraRotate turned off while the dashboard clip runs.
        // closeCabalaMenu restores both.
        TuningCanvas.SetActive(false);

        gameObject.GetComponent<CameraRotate>().enabled = false;   
    }

    //Close the cabala menu
    public void closeCabalaMenu()
    {
        anim.CrossFade("tuningCam", 2f);
        TuningCanvas.SetActive(true);
        gameObject.GetComponent<CameraRotate>().enabled = true;
    }

    //Go from the tuning menu to the tyre menu
    public void openTyreChange()
    {
        // Hides the modify panel and tuning canvas while the tyre panel is open, and plays the
        // engine camera clip. closeTyreChange reverses each of these steps.
        modifyMenu.SetActive(false);
        tyreMenu.SetActive(true);
        //To avoid buggy interactions as of now
        TuningCanvas.SetActive(false);
        anim.CrossFade("engine", 1.5f);
    }
    //Go back from the tyre menu to the tuning menu
    public void closeTyreChange()
    {
        modifyMenu.SetActive(true);
        tyreMenu.SetActive(false);
        //To avoid buggy interactions as of now
        TuningCanvas.SetActive(true);
        anim.CrossFade("tuningCam", 1.4f);
    }


    //Drivers
    public void openDriver()
    {
        // A wrecked car cannot enter the driver menu. Otherwise the current helmet is saved in
        // origiHelmet so closeDriver can undo browsing.
        isWreckedBool = false;
        carWreckChecker();

        if (!isWreckedBool)
        {
            origiHelmet = whichHelmet;
            anim.CrossFade("driverMenu", 1.4f);
            driverMenu.SetActive(true);
            OptionsButton.SetActive(false);
            OptionsButton2.SetActive(false);
            GameCenterButton.SetActive(false);
            mainMenu.SetActive(false);
            mainMenu2.SetActive(false);
            screenshotButton.SetActive(true);
        }
        else
        {
            wreckedPanelAnim.Play("wreckedcarpanel");
        }
    }

    public void closeDriver()
    {
        // Leaving without using or buying drops the browsed helmet. The helmet from when the menu
        // opened is shown again, and the saved whichHelmet key is not changed.
        whichHelmet = origiHelmet;
        helmetSetter(whichHelmet);
        OptionsButton2.SetActive(true);
        GameCenterButton.SetActive(true);
        mainMenu2.SetActive(true);
        driverMenu.SetActive(false);
        anim.CrossFade("camera_pan_slow2", 4f);
        screenshotButton.SetActive(false);
    }

    //HELMETS
    public void nextHelmet()
    {
        // Stops at the last array index instead of wrapping. For example, with 18 helmets, 17 + 1
        // = 18 is stepped back to 17.
        whichHelmet++;
        if (whichHelmet > helmets.Length-1)
        {
            whichHelmet--;
        }

        helmetSetter(whichHelmet);
    }

    public void prevHelmet()
    {
        // Stops at -1, the no-helmet choice, instead of wrapping to the last helmet.
        whichHelmet--;

        if (whichHelmet <= -1)
        {
            whichHelmet = -1;
        }

        helmetSetter(whichHelmet);
    }

    void helmetSetter(int which)
    {
        switch(which)
        {
            // Having no helmet always counts as owned, so the use button shows and no price is
            // shown.
            case -1:
                {
                    useHelmetButton.SetActive(true);
                    buyHelmetButton.SetActive(false);
                    helmetPrice.SetActive(false);
                }
                break;
            case 0:
                {
                    // The second argument is a main-money price and the third a cool-money price.
                    // A 0 main price means the helmet is priced in cool money. For indexes above
                    // 17 no case matches, so the buttons and prices keep their previous state.
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet0"), 1500,0);
                }
                break;
            case 1:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet1"), 1800,0);
                }
                break;
            case 2:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet2"), 8000,0);
                }
                break;
            case 3:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet3"), 1200,0);
                }
                break;
            case 4:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet4"), 0, 5);
                }
                break;
            case 5:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet5"), 10000,0);
                }
                break;
            case 6:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet6"), 500,0);
                }
                break;
            case 7:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet7"), 0, 7);
                }
                break;
            case 8:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet8"), 0, 10);
                }
                break;
            case 9:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet9"), 750,0);
                }
                break;
            case 10:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet10"), 20000,0);
                }
                break;
            case 11:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet11"), 18500,0);
                }
                break;
            case 12:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet12"), 0, 15);
                }
                break;
            case 13:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet13"), 900,0);
                }
                break;
            case 14:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet14"), 3000,0);
                }
                break;
            case 15:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet15"), 0, 5);
                }
                break;
            case 16:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet16"), 0, 0);
                }
                break;
            case 17:
                {
                    helmetPriceSetter(PlayerPrefs.GetInt("isHelmet17"), 0, 0);
                }
                break;
            
        }

        // After the buttons are set, only the selected helmet object is left active. For -1 every
        // helmet is hidden.
        if (which == -1)
        {
            for (int i = 0; helmets.Length > i; i++)
            {
                helmets[i].SetActive(false);
            }
        }
        else
        {
            for (int i = 0; helmets.Length > i; i++)
            {
                if (i == which)
                {
                    helmets[i].SetActive(true);
                }
                else
                {
                    helmets[i].SetActive(false);
                }
            }
        }
    }


    void helmetPriceSetter(int isBought, int price, int cool_money)
    {
        // Only a flag of exactly 1 counts as bought. Any other value shows the buy button and the
        // price.
        if (isBought == 1)
        {
            useHelmetButton.SetActive(true);
            buyHelmetButton.SetActive(false);
            helmetPrice.SetActive(false);
        }
        else
        {
            useHelmetButton.SetActive(false);
            buyHelmetButton.SetActive(true);
            helmetPrice.SetActive(true);

            // A 0 main price shows the cool-money amount and its icon. For example, helmet 7 shows
            // 7 with the icon, and helmet 2 shows 8000 without it.
            if (price == 0)
            {
                helmetPriceText.text = cool_money.ToString("n0");
                helmetPriceText2.text = cool_money.ToString("n0");
                HelmetCoolMoneyImage.SetActive(true);
            }
            else
            {
                helmetPriceText.text = price.ToString("n0");
                helmetPriceText2.text = price.ToString("n0");
                HelmetCoolMoneyImage.SetActive(false);
            }

            
        }
        // Stored even when the helmet is owned, so buyHelmet_yes always sees the prices of the
        // helmet on screen.
        price_helmet = price;
        cool_price_helmet = cool_money;
    }

    public void buyHelmet()
    {
        buyHelmetMenu.SetActive(true);
        sideImage.SetActive(false);
        sideImage2.SetActive(false);
        SideBlurredCam.SetActive(false);
        driverMenu.SetActive(false);
        screenshotButton.SetActive(false);

        // Setting the time scale to 0 freezes scaled time, including Animation clips and
        // WaitForSeconds coroutines, while the purchase dialog is open. buyHelmet_yes and
        // buyHelmet_no set it back to 1.
        Time.timeScale = 0f;
        fadedCam.SetActive(true);
    }

    public void buyHelmet_yes()
    {
        // Cool money is charged only when the main price is 0 and the cool price is not. A helmet
        // with both prices at 0, such as 16 or 17, takes the main-money branch: 0 is at most any
        // non-negative balance, so it is marked bought for free.
        if (price_helmet == 0 && cool_price_helmet != 0)
        {
            // Example: helmet 7 costs 7 cool money. With a balance of 10 it is bought and 3 is
            // saved. With a balance of 5 only the not-enough-money panel opens, and the dialog
            // stays up with time still paused.
            if (cool_price_helmet <= PlayerPrefs.GetInt("coolMoney"))
            {
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    SideBlurredCam.SetActive(true);
                }
                buyHelmetMenu.SetActive(false);
                sideImage2.SetActive(true);
                driverMenu.SetActive(true);
                screenshotButton.SetActive(true);

                int coolMoney = PlayerPrefs.GetInt("coolMoney");
                coolMoney -= cool_price_helmet;
                PlayerPrefs.SetInt("coolMoney", coolMoney);
                coolMoneyText.text = coolMoney.ToString("n0");
                // The ownership key is "isHelmet" plus the index, for example "isHelmet7".
                // helmetSetter reads the same key, so calling it next switches the buttons to use.
                PlayerPrefs.SetInt("isHelmet" + whichHelmet.ToString(), 1);
                helmetSetter(whichHelmet);
                Time.timeScale = 1f;
                fadedCam.SetActive(false);
                // A bought helmet is saved as worn straight away, so closeDriver cannot roll back
                // to the earlier helmet after a purchase.
                PlayerPrefs.SetInt("whichHelmet", whichHelmet);
                origiHelmet = whichHelmet;
            }
            else
            {
                notEnoughMoney_helmet.SetActive(true);
            }
        }
        else
        {
            // Same steps as the cool-money branch but with mainMoney and its label. Example:
            // helmet 2 costs 8000, so a balance of 10000 leaves 2000.
            if (price_helmet <= PlayerPrefs.GetInt("mainMoney"))
            {
                if (PlayerPrefs.GetFloat("graphLevel") == 2)
                {
                    SideBlurredCam.SetActive(true);
                }
                buyHelmetMenu.SetActive(false);
                sideImage2.SetActive(true);
                driverMenu.SetActive(true);
                screenshotButton.SetActive(true);

                int mainMoney = PlayerPrefs.GetInt("mainMoney");
                mainMoney -= price_helmet;
                PlayerPrefs.SetInt("mainMoney", mainMoney);
                mainMoneyText.text = mainMoney.ToString("n0");
                PlayerPrefs.SetInt("isHelmet" + whichHelmet.ToString(), 1);
                helmetSetter(whichHelmet);
                Time.timeScale = 1f;
                fadedCam.SetActive(false);
                PlayerPrefs.SetInt("whichHelmet", whichHelmet);
                origiHelmet = whichHelmet;
            }
            else
            {
                notEnoughMoney_helmet.SetActive(true);
            }
        }


    }

    public void BuyCoins()
    {
        // Leaves the helmet dialog for the coin shop and records 5 under tuningOrCar.
        // Time.timeScale is not changed here.
        notEnoughMoney_helmet.SetActive(false);
        buyHelmetMenu.SetActive(false);
        buyCoinsMenu.SetActive(true);

        PlayerPrefs.SetInt("tuningOrCar", 5);
    }

    public void buyHelmet_no()
    {
        // Cancelling restores time, the blurred camera at graphics level 2, and the driver menu.
        // It buys nothing, and the browsed helmet stays selected.
        Time.timeScale = 1f;
        fadedCam.SetActive(false);
        if (PlayerPrefs.GetFloat("graphLevel") == 2)
        {
            SideBlurredCam.SetActive(true);
        }
        buyHelmetMenu.SetActive(false);
        sideImage2.SetActive(true);
        driverMenu.SetActive(true);
        screenshotButton.SetActive(true);
    }

    public void useHelmet()
    {
        //camera go back to main menu
        helmetSetter(whichHelmet);
        OptionsButton2.SetActive(true);
        GameCenterButton.SetActive(true);
        mainMenu2.SetActive(true);
        driverMenu.SetActive(false);
        anim.CrossFade("camera_pan_slow2", 4f);
        screenshotButton.SetActive(false);

        PlayerPrefs.SetInt("whichHelmet", whichHelmet);
    }
}
