using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new install, with an empty save and lobby, and loads the garage scene
/// as the start does.
/// </summary>
public abstract class GarageTest
{
    protected GarageTest()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("en-US");
        PlayerPrefs.DeleteAll();
        PhotonNetwork.lobby.Clear();
        PhotonNetwork.playerName = null;
        Console.SetIn(new StringReader(""));
    }

    protected static tesztScript teszt => GarageScene.Get<tesztScript>();
    protected static moneyMenu money => GarageScene.Get<moneyMenu>();
    protected static TuningMenu tuning => GarageScene.Get<TuningMenu>();
    protected static tyreTuning tyres => GarageScene.Get<tyreTuning>();
    protected static ColorChange paint => GarageScene.Get<ColorChange>();

    /// <summary>Launches the game: builds the scene and runs its first frame.</summary>
    protected static void Launch()
    {
        GarageScene.Build();
        Host.Frame(GarageScene.frame);
    }

    /// <summary>Presses the button wired to the handler, then runs a frame.</summary>
    protected static void Press(Action handler)
    {
        handler();
        Host.Frame(GarageScene.frame);
    }

    protected static void Wait(float seconds)
    {
        GarageScene.Wait(seconds);
    }

    protected static void AssertColor(float r, float g, float b, Color actual)
    {
        Assert.Equal(r, actual.r, 0.01);
        Assert.Equal(g, actual.g, 0.01);
        Assert.Equal(b, actual.b, 0.01);
    }
}
