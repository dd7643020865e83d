/*
 * Checks the paint menus on the car shown. Body colours fade toward the new colour over scene
 * time, spec colours change at once, and both stay within 1 to 10. A body colour costs 2,000 and a
 * spec colour 4,000. Buying freezes time with timeScale 0, which also halts the fade, until the
 * purchase is confirmed or cancelled. Going back restores the colour saved in PlayerPrefs, not the
 * one browsed.
 */
using UnityEngine;
using Xunit;

public class PaintTests : GarageTest
{
    [Fact]
    public void BodyPaintFadesTowardTheNewColourAndIsBought()
    {
        Launch();

        Press(paint.OpenColorMenu);
        Assert.True(paint.okButton.activeSelf);
        // From the saved colour 1 to 2; right after the press the body still shows part of the old
        // blue, and by 3 s it is the new red.
        Press(paint.nextColor);
        Assert.True(paint.buyButton.activeSelf);
        Assert.True(paint.point2.activeSelf);
        Assert.Equal("2.000 $", paint.priceText1.text);
        Assert.NotEqual(0f, paint.vfts.color.r);
        Wait(3f);
        AssertColor(0.2627f, 0f, 0f, paint.vfts.color);

        Press(paint.buyColor);
        Assert.Equal(0f, Time.timeScale);
        Press(paint.buyColorFinal);
        Assert.Equal(2, PlayerPrefs.GetInt("VftsColor"));
        // 19,900 − 2,000 = 17,900; this label shows money without a separator, unlike the
        // garage's.
        Assert.Equal(17900, PlayerPrefs.GetInt("mainMoney"));
        Assert.Equal("17900 $", paint.moneyText.text);
        Assert.True(paint.okButton.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        // Browsing on and going back returns to the colour bought, not the one browsed.
        Press(paint.nextColor);
        Press(paint.backButton);
        Wait(3f);
        AssertColor(0.2627f, 0f, 0f, paint.vfts.color);
        Assert.Equal(2, PlayerPrefs.GetInt("VftsColor"));
    }

    [Fact]
    public void SpecPaintShowsAtOnceAtDoubleThePrice()
    {
        Launch();

        Press(paint.OpenColorMenu2);
        // Spec goes from the saved 8 to 9 and is set with no wait; 19,900 − 4,000 = 15,900.
        Press(paint.nextColor2);
        AssertColor(0.3f, 0.3f, 0.3f, paint.vfts.GetColor("_SpecColor"));
        Assert.Equal("4.000 $", paint.priceText2.text);
        Assert.True(paint.buyButton2.activeSelf);

        Press(paint.buySpecColor);
        Press(paint.buyColorFinal);
        Assert.Equal(9, PlayerPrefs.GetInt("VftsSpecColor"));
        Assert.Equal(15900, PlayerPrefs.GetInt("mainMoney"));
        Assert.True(paint.okButton2.activeSelf);

        Press(paint.nextColor2);
        Press(paint.backButton2);
        AssertColor(0.3f, 0.3f, 0.3f, paint.vfts.GetColor("_SpecColor"));
        Assert.Equal(9, PlayerPrefs.GetInt("VftsSpecColor"));
    }

    [Fact]
    public void ColoursStayWithinOneToTen()
    {
        Launch();

        Press(paint.OpenColorMenu);
        // Going back from 1 stays at 1, and twelve presses forward stop at 10; twelve presses back
        // on spec stop at 1, whose colour equals the default body blue.
        Press(paint.prevColor);
        Assert.True(paint.point1.activeSelf);
        Assert.True(paint.okButton.activeSelf);
        for (int i = 0; i < 12; i++)
        {
            Press(paint.nextColor);
        }
        Assert.True(paint.point10.activeSelf);
        Assert.False(paint.point9.activeSelf);

        Press(paint.OpenColorMenu2);
        for (int i = 0; i < 12; i++)
        {
            Press(paint.prevColor2);
        }
        Assert.True(paint.SpecPoint1.activeSelf);
        AssertColor(0.0313f, 0.2f, 0.596f, paint.vfts.GetColor("_SpecColor"));
    }

    [Fact]
    public void TheFadeStopsWhileTimeIsFrozen()
    {
        Launch();
        Press(paint.OpenColorMenu);
        Press(paint.nextColor);
        Press(paint.buyColor);
        Color frozen = paint.vfts.color;

        // While the buy confirm holds time at 0, a second passes with no change; cancelling
        // restores time and the fade moves on.
        Wait(1f);
        Assert.Equal(frozen, paint.vfts.color);

        Press(paint.notBuyColor);
        Wait(1f);
        Assert.NotEqual(frozen, paint.vfts.color);
    }

    [Fact]
    public void ColourNineOfTheTwoTrabantsIsTheirOwnBlue()
    {
        Launch();
        // Three presses back from car 0 reach car 8 by way of 10 and 9; after three colour presses
        // its body must show the blue that car 9 has by default.
        for (int i = 0; i < 3; i++)
        {
            Press(teszt.prevCar);
        }

        Press(paint.OpenColorMenu);
        for (int i = 0; i < 3; i++)
        {
            Press(paint.nextColor);
        }
        Wait(3f);
        AssertColor(0.1732f, 0.498f, 0.7059f, paint.TrabiRS.color);
    }
}
