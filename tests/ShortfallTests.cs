/*
 * Checks that each purchase tried here without enough money is refused, in the car, tuning, tyre,
 * paint and helmet screens. It also checks that cancelling each confirm restores time and the
 * screen behind it. With 100 in main money, each refusal shows its notice and writes nothing, and
 * the notice's BuyCoins writes tuningOrCar with a code for the screen that sent it. All screens
 * are used in one session, so each step starts from the state the one before it left.
 */
using UnityEngine;
using Xunit;

public class ShortfallTests : GarageTest
{
    [Fact]
    public void TooLittleMoneyShowsTheNoticeChangesNothingAndBuyCoinsSaysWhereFrom()
    {
        Launch();
        // It is set after Launch, so the first-run defaults can't overwrite it.
        PlayerPrefs.SetInt("mainMoney", 100);

        Press(money.Buy);
        Press(money.spendMoney);
        // Time stays frozen while the notice shows.
        Assert.True(money.NotEnoughMoney.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("isVftsBought"));
        Assert.Equal(0f, Time.timeScale);
        Press(money.BuyCoins);
        Assert.True(money.BuyCoinsMenu.activeSelf);
        // Each screen's BuyCoins writes its own code: car 2, tuning 1, tyres 1, paint 3, helmet 5.
        Assert.Equal(2, PlayerPrefs.GetInt("tuningOrCar"));

        Press(tuning.tuningLVL1);
        Press(tuning.BuyTuning);
        Assert.True(tuning.NotEnoughMoney.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("vftsTuning"));
        Press(tuning.BuyCoins);
        Assert.Equal(1, PlayerPrefs.GetInt("tuningOrCar"));

        Press(tyres.tuningLVL1);
        Press(tyres.BuyTuning);
        Assert.True(tyres.NotEnoughMoney.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("vftsTyre"));
        // It is reset first, so the 1 read next must come from the tyre screen and not be left
        // over from tuning.
        PlayerPrefs.SetInt("tuningOrCar", 0);
        Press(tyres.BuyCoins);
        Assert.Equal(1, PlayerPrefs.GetInt("tuningOrCar"));

        Press(paint.OpenColorMenu);
        Press(paint.nextColor);
        Press(paint.buyColor);
        Press(paint.buyColorFinal);
        Assert.True(paint.notEnoughMoney.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("VftsColor"));
        Press(paint.BuyCoins);
        Assert.Equal(3, PlayerPrefs.GetInt("tuningOrCar"));

        Press(teszt.openDriver);
        Press(teszt.nextHelmet);
        Press(teszt.buyHelmet);
        Press(teszt.buyHelmet_yes);
        Assert.True(teszt.notEnoughMoney_helmet.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("isHelmet0"));
        Press(teszt.BuyCoins);
        Assert.Equal(5, PlayerPrefs.GetInt("tuningOrCar"));

        // After five refused purchases the money is still 100.
        Assert.Equal(100, PlayerPrefs.GetInt("mainMoney"));
    }

    [Fact]
    public void CancellingRestoresTimeAndWhatWasShown()
    {
        Launch();

        Press(money.Buy);
        Press(money.notBuy);
        Assert.False(money.infoMenu.activeSelf);
        Assert.True(money.garageMenu.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Press(tuning.tuningLVL1);
        Press(tuning.notBuyTuning);
        Assert.False(tuning.BuyTuningMenu.activeSelf);
        Assert.True(tuning.TuningMenuObj.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Press(tyres.tuningLVL1);
        Press(tyres.notBuyTuning);
        Assert.False(tyres.BuyTuningMenu.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Press(teszt.openDriver);
        Press(teszt.buyHelmet);
        Press(teszt.buyHelmet_no);
        Assert.False(teszt.buyHelmetMenu.activeSelf);
        Assert.True(teszt.driverMenu.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Press(paint.OpenColorMenu);
        Press(paint.nextColor);
        Press(paint.buyColor);
        Press(paint.notBuyColor);
        Assert.True(paint.colorMenu.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        // Going back after a cancelled buy keeps VftsColor at 1, and the body fades back to its
        // blue within 3 s.
        Press(paint.backButton);
        Assert.False(paint.colorMenu.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("VftsColor"));
        Wait(3f);
        AssertColor(0.0313f, 0.2f, 0.596f, paint.vfts.color);

        Press(paint.OpenColorMenu2);
        Press(paint.nextColor2);
        // Going back on spec returns at once to the saved 8, grey 0.63, and shows the modify menu.
        Press(paint.backButton2);
        Assert.Equal(8, PlayerPrefs.GetInt("VftsSpecColor"));
        AssertColor(0.63f, 0.63f, 0.63f, paint.vfts.GetColor("_SpecColor"));
        Assert.True(paint.modifyMenu.activeSelf);
    }
}
