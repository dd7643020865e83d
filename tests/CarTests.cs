/*
 * Checks the garage's car screen, starting each time from a cleared save. It covers the starting
 * money and default car, browsing that wraps between car 0 and car 10, buying, and the fallbacks
 * for a saved car or map index. It also covers the intro, wrecked and unrepaired cars, and the
 * close camera shots. Launch builds the scene and runs one frame. Press calls a handler and then
 * runs a frame, so each assertion sees the state after that frame. Wait advances scene time, which
 * gates the delayed effects, and PlayerPrefs is the only state carried from one launch to the
 * next.
 */
using UnityEngine;
using Xunit;

public class CarTests : GarageTest
{
    [Fact]
    public void NewGameShowsStartingMoneyFirstCarAndMap()
    {
        Launch();

        // Money is shown with a thousands comma, which relies on the en-US culture the base
        // constructor sets before each test.
        Assert.Equal("19,900", money.moneyText.text);
        Assert.Equal("VFtS", teszt.carNameText.text);
        Assert.Equal("17,000", teszt.priceText.text);
        Assert.True(teszt.padlock.activeSelf);
        Assert.True(teszt.buyButton.activeSelf);
        Assert.False(teszt.useButton.activeSelf);
        Assert.Equal("SweaR MasteR", teszt.MapNameText.text);
        // toLoad starts at 3, the lowest map index the map buttons allow.
        Assert.Equal(3, PlayerPrefs.GetInt("toLoad"));
        Assert.All(teszt.helmets, helmet => Assert.False(helmet.activeSelf));
        Assert.Equal("vfts2016(Clone)", teszt.car.name);
        // The saved default colours: car 0 body 1, car 1 body 10, car 9 body 9 (its own blue), spec 8.
        AssertColor(0.0313f, 0.2f, 0.596f, paint.vfts.color);
        AssertColor(0f, 0f, 0f, paint.volga.color);
        AssertColor(0.1732f, 0.498f, 0.7059f, paint.KombiTrabi.color);
        AssertColor(0.63f, 0.63f, 0.63f, paint.vfts.GetColor("_SpecColor"));

        // The GameCenterButton is still hidden at 1.9 s and shown at 2.0 s, so it appears about
        // two seconds after launch.
        Wait(1.9f);
        Assert.False(teszt.GameCenterButton.activeSelf);
        Wait(0.1f);
        Assert.True(teszt.GameCenterButton.activeSelf);
    }

    [Fact]
    public void BrowsingCarsChangesNamePriceDotAndWrapsAround()
    {
        Launch();

        // Going from index 0 to 1, the chosen car's dot is scaled to 2 and the dot it left goes
        // back to 1.
        Press(teszt.nextCar);
        Assert.Equal("VGA", teszt.carNameText.text);
        Assert.Equal("24,000", teszt.priceText.text);
        Assert.Equal(2f, teszt.carDots.GetChild(1).localScale.x);
        Assert.Equal(1f, teszt.carDots.GetChild(0).localScale.x);
        Assert.Equal("vga2(Clone)", teszt.car.name);
        Assert.True(teszt.buyButton.activeSelf);
        Assert.False(teszt.useButton.activeSelf);

        // Two presses back go from 1 to 0 and then wrap to 10, the last and dearest car; one press
        // forward wraps 10 back to 0.
        Press(teszt.prevCar);
        Press(teszt.prevCar);
        Assert.Equal(10, PlayerPrefs.GetInt("carInGame"));
        Assert.Equal("M0NStr", teszt.carNameText.text);
        Assert.Equal("100,000", teszt.priceText.text);

        Press(teszt.nextCar);
        Assert.Equal(0, PlayerPrefs.GetInt("carInGame"));
        Assert.Equal("VFtS", teszt.carNameText.text);
    }

    [Fact]
    public void BuyingACarDeductsSavesItAndShowsTheUseButton()
    {
        Launch();

        // Buy opens the confirm panel for the car shown and freezes time with timeScale 0 until
        // spendMoney or a cancel answers it.
        Press(money.Buy);
        Assert.Equal("VFtS", money.carName.text);
        Assert.Equal("17,000", money.carPrice.text);
        Assert.Equal("1,600", money.displacement.text);
        Assert.True(money.infoMenu.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        Press(money.spendMoney);
        // 19,900 minus the 17,000 price leaves 2,900, written both to PlayerPrefs and to the
        // label.
        Assert.Equal(2900, PlayerPrefs.GetInt("mainMoney"));
        Assert.Equal("2,900", money.moneyText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("isVftsBought"));
        Assert.True(money.useButton.activeSelf);
        Assert.False(money.buyButton.activeSelf);
        Assert.False(money.infoMenu.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        // A new launch reads ownership back from isVftsBought, so Use shows and the padlock is
        // gone.
        Launch();
        Assert.True(teszt.useButton.activeSelf);
        Assert.False(teszt.padlock.activeSelf);
    }

    [Fact]
    public void ASavedCarNotOwnedFallsBackToTheHighestOwned()
    {
        // Index 7 is saved but its car isn't owned; with two other cars owned, the launch rewrites
        // the index to 5, shown as RAPID, and offers Use.
        PlayerPrefs.SetInt("carInGame", 7);
        PlayerPrefs.SetInt("isWarnyuBought", 1);
        PlayerPrefs.SetInt("isRapidBought", 1);
        Launch();

        Assert.Equal(5, PlayerPrefs.GetInt("carInGame"));
        Assert.Equal("RAPID", teszt.carNameText.text);
        Assert.True(teszt.useButton.activeSelf);
    }

    [Fact]
    public void DefaultsAreWrittenOnlyOnTheFirstRun()
    {
        // The first launch writes the defaults; the values set after it must survive the second
        // launch, and graphLevel 2 must reach the quality level.
        Launch();
        PlayerPrefs.SetInt("mainMoney", 5);
        PlayerPrefs.SetFloat("graphLevel", 2);
        Launch();

        Assert.Equal(5, PlayerPrefs.GetInt("mainMoney"));
        Assert.Equal("5", money.moneyText.text);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void ASavedMapOutOfRangeFallsBackToTheFirstMap()
    {
        // 9 lies above the highest map, 8, so the launch uses 3 and shows its scenery; 6 is in
        // range and kept.
        PlayerPrefs.SetInt("lastLoadedMap", 9);
        Launch();
        Assert.Equal(3, PlayerPrefs.GetInt("toLoad"));
        Assert.True(teszt.monza.activeSelf);

        PlayerPrefs.SetInt("lastLoadedMap", 6);
        Launch();
        Assert.Equal(6, PlayerPrefs.GetInt("toLoad"));
        Assert.Equal("HastaLaRing", teszt.MapNameText.text);
    }

    [Fact]
    public void TheIntroEnablesTheTutorialAndTheNextLoadShowsTheMultiplayerHint()
    {
        // With the intro flag set, the launch shows the intro, clears the flag so it plays only
        // once, and sets the tutorial stage to 1.
        PlayerPrefs.SetInt("isIntroEnabled", 1);
        Launch();
        TutorialScriptMenu tutorial = GarageScene.Get<TutorialScriptMenu>();

        Assert.True(teszt.intro.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("isIntroEnabled"));
        Assert.Equal(1, PlayerPrefs.GetInt("is_tutorial_finished"));
        // The tutorial script switches on between 12.9 and 13.0 s, while the GameCenterButton,
        // shown at two seconds on a plain launch, stays hidden here.
        Wait(12.9f);
        Assert.False(tutorial.enabled);
        Wait(0.1f);
        Assert.True(tutorial.enabled);
        Assert.False(teszt.GameCenterButton.activeSelf);

        // At stage 1 the next launch shows the multiplayer hint instead of the intro and moves the
        // stage on to 2.
        Launch();
        Assert.False(teszt.intro.activeSelf);
        Assert.True(teszt.PlayMultiInfo.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("is_tutorial_finished"));
    }

    [Fact]
    public void AWreckedCarShowsThePanelAndRefusesTheMenus()
    {
        PlayerPrefs.SetInt("isVftsWrecked", 1);
        Launch();
        Assert.True(teszt.isWrecked.activeSelf);

        // While car 0 is wrecked, each of these menu presses is refused: no menu opens, and the
        // wreck panel's animation plays instead.
        Press(teszt.chooseSinglOrMP);
        Press(teszt.openModifyMenu);
        Press(teszt.openDriver);

        Assert.False(teszt.singleOrMulti.activeSelf);
        Assert.False(teszt.modifyMenu.activeSelf);
        Assert.False(teszt.driverMenu.activeSelf);
        Assert.Equal("wreckedcarpanel", teszt.isWrecked.GetComponent<Animation>().playing);
        Assert.All(teszt.isWrecked.GetComponent<CarWreckCounter>().indicators, indicator => AssertColor(0f, 0f, 0f, indicator.color));
    }

    [Fact]
    public void TheUnrepairedLastCarArrivesLateAndItsRepairHidesTheWreck()
    {
        Launch();
        // Going back from car 0 lands on car 10, which starts unrepaired; the repair button shows
        // at once, but the old model stays until 0.7 s have passed.
        Press(teszt.prevCar);
        Assert.True(teszt.repairButton.activeSelf);
        Assert.Equal("vfts2016(Clone)", teszt.car.name);
        Wait(0.7f);
        Assert.Equal("cupeNew2(Clone)", teszt.car.name);

        // Another car chosen within 0.7 s keeps its own model.
        Press(teszt.nextCar);
        Press(teszt.prevCar);
        Press(teszt.nextCar);
        // A full second after the last press, the delayed swap to car 10's model must not have
        // replaced car 0's.
        Wait(1f);
        Assert.Equal("vfts2016(Clone)", teszt.car.name);

        // Exact money is enough.
        Press(teszt.prevCar);
        // Money equal to the 100,000 price leaves 100,000 − 100,000 = 0; the repair saves
        // isDaciaRepaired, hides the wreck and shows the clean floor decals.
        PlayerPrefs.SetInt("mainMoney", 100000);
        Press(money.Buy);
        Press(money.spendMoney);
        Assert.Equal(0, PlayerPrefs.GetInt("mainMoney"));
        Assert.Equal(1, PlayerPrefs.GetInt("isDaciaRepaired"));
        Assert.False(money.wreckedCar.activeSelf);
        Assert.True(money.floorDecals_whitoutWrecked.activeSelf);
        Assert.False(money.repairButton.activeSelf);
    }

    [Fact]
    public void TheCloseCameraShotDependsOnTheCar()
    {
        Launch();
        CameraRotate rotate = GarageScene.Get<CameraRotate>();

        // The close shot depends on the car: car 0 plays tyre, and car 10 plays bloomOff with
        // camera rotation left on.
        Press(teszt.AnimToMelkus);
        Assert.Equal("tyre", teszt.anim.playing);
        Press(teszt.prevCar);
        Press(teszt.AnimToMelkus);
        Assert.Equal("bloomOff", teszt.anim.playing);
        Assert.True(rotate.enabled);

        // Four presses from car 10 go 0, 1, 2, 3; car 3 plays melkus and turns rotation off until
        // AnimFromMelkusTuning turns it back on.
        for (int i = 0; i < 4; i++)
        {
            Press(teszt.nextCar);
        }
        Press(teszt.AnimToMelkus);
        Assert.Equal("melkus", teszt.anim.playing);
        Assert.False(rotate.enabled);

        Press(teszt.AnimFromMelkusTuning);
        Assert.Equal("tuningCam", teszt.anim.playing);
        Assert.True(rotate.enabled);
    }
}
