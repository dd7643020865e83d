/*
 * Checks the driver menu's helmets, where index -1 means no helmet, and browsing stays within -1
 * and 17. Buying charges main money or cool money depending on the helmet, and closing the menu
 * puts back the helmet saved in whichHelmet. Purchases last only through PlayerPrefs keys such as
 * isHelmetN and whichHelmet, which a new launch reads back.
 */
using UnityEngine;
using Xunit;

public class DriverTests : GarageTest
{
    [Fact]
    public void BuyingAHelmetChargesItAndWearsIt()
    {
        Launch();

        Press(teszt.openDriver);
        Assert.True(teszt.driverMenu.activeSelf);
        // From no helmet, one press shows helmet 0, which isn't owned and costs 1,500.
        Press(teszt.nextHelmet);
        Assert.True(teszt.helmets[0].activeSelf);
        Assert.True(teszt.buyHelmetButton.activeSelf);
        Assert.Equal("1,500", teszt.helmetPriceText.text);

        Press(teszt.buyHelmet);
        Assert.Equal(0f, Time.timeScale);
        Press(teszt.buyHelmet_yes);
        // 19,900 − 1,500 = 18,400; the helmet bought is also worn, so whichHelmet becomes 0 and
        // the next launch shows it.
        Assert.Equal(18400, PlayerPrefs.GetInt("mainMoney"));
        Assert.Equal("18,400", teszt.mainMoneyText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("isHelmet0"));
        Assert.Equal(0, PlayerPrefs.GetInt("whichHelmet"));
        Assert.True(teszt.useHelmetButton.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Launch();
        Assert.True(teszt.helmets[0].activeSelf);
    }

    [Fact]
    public void HelmetsStayWithinNoneAndSeventeen()
    {
        Launch();
        Press(teszt.openDriver);

        // Going back from no helmet stays at none, which counts as usable; twenty presses forward
        // stop at 17.
        Press(teszt.prevHelmet);
        Assert.All(teszt.helmets, helmet => Assert.False(helmet.activeSelf));
        Assert.True(teszt.useHelmetButton.activeSelf);
        for (int i = 0; i < 20; i++)
        {
            Press(teszt.nextHelmet);
        }
        Assert.True(teszt.helmets[17].activeSelf);
        Assert.False(teszt.helmets[16].activeSelf);
    }

    [Fact]
    public void CoolMoneyHelmetsAreChargedInCoolMoney()
    {
        Launch();
        Press(teszt.openDriver);
        // Five presses from none reach helmet 4, priced 5 in cool money; a cleared save holds 3,
        // so the first try is refused and nothing is spent.
        for (int i = 0; i < 5; i++)
        {
            Press(teszt.nextHelmet);
        }
        Assert.Equal("5", teszt.helmetPriceText.text);
        Assert.True(teszt.HelmetCoolMoneyImage.activeSelf);

        Press(teszt.buyHelmet);
        Press(teszt.buyHelmet_yes);
        Assert.True(teszt.notEnoughMoney_helmet.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("coolMoney"));

        // With exactly 5, the purchase leaves 0 cool money and main money untouched at 19,900.
        PlayerPrefs.SetInt("coolMoney", 5);
        Press(teszt.buyHelmet_yes);
        Assert.Equal(0, PlayerPrefs.GetInt("coolMoney"));
        Assert.Equal("0", teszt.coolMoneyText.text);
        Assert.Equal(19900, PlayerPrefs.GetInt("mainMoney"));
        Assert.Equal(1, PlayerPrefs.GetInt("isHelmet4"));
    }

    [Fact]
    public void ClosingTheDriverMenuRestoresTheHelmetWorn()
    {
        Launch();
        Press(teszt.openDriver);
        Press(teszt.nextHelmet);
        Press(teszt.nextHelmet);

        // Helmet 1 was only browsed, so closing goes back to the saved -1 and plays the garage
        // pan.
        Press(teszt.closeDriver);
        Assert.All(teszt.helmets, helmet => Assert.False(helmet.activeSelf));
        Assert.False(teszt.driverMenu.activeSelf);
        Assert.Equal(-1, PlayerPrefs.GetInt("whichHelmet"));
        Assert.Equal("camera_pan_slow2", teszt.anim.playing);

        // A helmet bought is worn: closing keeps it.
        Press(teszt.openDriver);
        Press(teszt.nextHelmet);
        Press(teszt.buyHelmet);
        Press(teszt.buyHelmet_yes);
        // Helmet 0 is bought and so worn, while helmet 1 is only browsed; closing restores helmet
        // 0.
        Press(teszt.nextHelmet);
        Press(teszt.closeDriver);
        Assert.True(teszt.helmets[0].activeSelf);
        Assert.False(teszt.helmets[1].activeSelf);
    }
}
