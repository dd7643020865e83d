/*
 * Drives the garage's engine-tuning and tyre screens through the tuning and tyres objects and the
 * Launch and Press helpers inherited from GarageTest. Each test seeds PlayerPrefs before Launch
 * when it needs another car or level. It then presses the menu, level and buy buttons in a
 * player's order and checks the buttons, padlocks, installed markers, the shown price, the saved
 * level, the mainMoney balance and Time.timeScale.
 */
using UnityEngine;
using Xunit;

public class TuningTests : GarageTest
{
    [Fact]
    public void EngineTuningSellsLevelOneAtFifteenPercent()
    {
        Launch();

        Press(tuning.TuningMain);
        // After a plain Launch only level 1 is buyable, and levels 2 and 3 stay padlocked until
        // the level before them is bought.
        Assert.True(tuning.LVL1Button.activeSelf);
        Assert.False(tuning.LVL2Button.activeSelf);
        Assert.True(tuning.LVL2Padlock.activeSelf);
        Assert.True(tuning.LVL3Padlock.activeSelf);

        Press(tuning.tuningLVL1);
        Assert.Equal("2,550", tuning.upgradePrice.text);
        // Opening a level's price panel pauses the game, and buying resumes it, as the timeScale
        // check after the purchase shows.
        Assert.Equal(0f, Time.timeScale);

        Press(tuning.BuyTuning);
        Assert.Equal(1, PlayerPrefs.GetInt("vftsTuning"));
        // The balance falls by exactly the shown price, so the starting balance is 17350 + 2550 =
        // 19900, the figure the later tests subtract from.
        Assert.Equal(17350, PlayerPrefs.GetInt("mainMoney"));
        Assert.True(tuning.installedLVL1.activeSelf);
        Assert.True(tuning.LVL2Button.activeSelf);
        Assert.False(tuning.LVL2Padlock.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TyresSellLevelOneAtTenPercent()
    {
        Launch();

        Press(tyres.TyreTuningMain);
        Assert.True(tyres.LVL1Button.activeSelf);
        Assert.True(tyres.LVL2Padlock.activeSelf);

        Press(tyres.tuningLVL1);
        Assert.Equal("1,700", tyres.upgradePrice.text);

        Press(tyres.BuyTuning);
        Assert.Equal(1, PlayerPrefs.GetInt("vftsTyre"));
        Assert.Equal(18200, PlayerPrefs.GetInt("mainMoney"));
        // The money text is refreshed with the same thousands separator used for prices.
        Assert.Equal("18,200", tyres.moneyText.text);
        Assert.True(tyres.LVL2Button.activeSelf);
        Assert.False(tyres.LVL2Padlock.activeSelf);
    }

    [Fact]
    public void EngineLevelsTwoAndThreeCostTheirSharesCutTowardZero()
    {
        // With car 5 selected and marked bought, the level is saved under the "rapid" keys instead
        // of "vfts", and seeding level 1 makes level 2 the next purchase.
        PlayerPrefs.SetInt("carInGame", 5);
        PlayerPrefs.SetInt("isRapidBought", 1);
        PlayerPrefs.SetInt("rapidTuning", 1);
        Launch();
        Press(tuning.TuningMain);

        Press(tuning.tuningLVL2);
        Assert.Equal("6,187", tuning.upgradePrice.text);
        Press(tuning.BuyTuning);
        Assert.Equal(2, PlayerPrefs.GetInt("rapidTuning"));
        Assert.True(tuning.LVL3Button.activeSelf);
        Assert.False(tuning.LVL3Padlock.activeSelf);

        Press(tuning.tuningLVL3);
        Assert.Equal("11,137", tuning.upgradePrice.text);
        Press(tuning.BuyTuning);
        Assert.Equal(3, PlayerPrefs.GetInt("rapidTuning"));
        Assert.False(tuning.LVL3Button.activeSelf);
        Assert.True(tuning.installedLVL3.activeSelf);
        // Each purchase charges exactly what was shown: 19900 - 6187 - 11137 = 2576.
        Assert.Equal(19900 - 6187 - 11137, PlayerPrefs.GetInt("mainMoney"));
    }

    [Fact]
    public void TyreLevelsTwoAndThreeCostTheirSharesCutTowardZero()
    {
        PlayerPrefs.SetInt("carInGame", 5);
        PlayerPrefs.SetInt("isRapidBought", 1);
        PlayerPrefs.SetInt("rapidTyre", 1);
        Launch();
        Press(tyres.TyreTuningMain);

        Press(tyres.tuningLVL2);
        Assert.Equal("4,950", tyres.upgradePrice.text);
        Press(tyres.BuyTuning);
        Assert.Equal(2, PlayerPrefs.GetInt("rapidTyre"));
        Assert.True(tyres.LVL3Button.activeSelf);

        Press(tyres.tuningLVL3);
        Assert.Equal("8,662", tyres.upgradePrice.text);
        Press(tyres.BuyTuning);
        Assert.Equal(3, PlayerPrefs.GetInt("rapidTyre"));
        Assert.True(tyres.installedLVL3.activeSelf);
        Assert.Equal(19900 - 4950 - 8662, PlayerPrefs.GetInt("mainMoney"));
    }

    [Fact]
    public void TheSavedLevelIsReadBack()
    {
        // Saved levels are read at Launch, so these seeded values decide which buttons, padlocks
        // and installed markers appear.
        PlayerPrefs.SetInt("vftsTuning", 2);
        PlayerPrefs.SetInt("vftsTyre", 3);
        Launch();

        Press(tuning.TuningMain);
        Assert.False(tuning.LVL1Button.activeSelf);
        Assert.False(tuning.LVL2Button.activeSelf);
        Assert.True(tuning.LVL3Button.activeSelf);
        Assert.True(tuning.installedLVL2.activeSelf);
        Assert.False(tuning.LVL3Padlock.activeSelf);

        Press(tyres.TyreTuningMain);
        Assert.False(tyres.LVL3Button.activeSelf);
        Assert.True(tyres.installedLVL1.activeSelf);
        Assert.True(tyres.installedLVL3.activeSelf);
    }
}
