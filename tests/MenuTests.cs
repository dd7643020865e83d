/*
 * Checks the garage menus: setting up and starting single player, the map range from 3 to 8, and
 * the screens opened from the garage with their camera animations. It also covers the music player
 * and the multiplayer material names. Starting play is checked through Host.sceneAskedFor, which
 * holds the scene index asked for, and through the PlayerPrefs keys written before it.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GarageTest
{
    [Fact]
    public void SinglePlayerPlaysTheChosenMap()
    {
        Launch();

        Press(teszt.chooseSinglOrMP);
        Assert.True(teszt.singleOrMulti.activeSelf);
        Assert.False(teszt.mainMenu2.activeSelf);
        // Single player writes isMultiPlayer 0 and opens the map menu.
        Press(teszt.chooseSingle);
        Assert.Equal(0, PlayerPrefs.GetInt("isMultiPlayer"));
        Assert.True(teszt.mapMenu.activeSelf);

        Press(teszt.nextMap);
        Assert.Equal("Hillclimb", teszt.MapNameText.text);
        Assert.True(teszt.hill.activeSelf);
        Assert.False(teszt.monza.activeSelf);

        // Play saves isToMenu 0 and toLoad 4, the map shown, then asks for scene 2.
        Press(teszt.PlayMain);
        Assert.Equal(0, PlayerPrefs.GetInt("isToMenu"));
        Assert.Equal(4, PlayerPrefs.GetInt("toLoad"));
        Assert.Equal(2, Host.sceneAskedFor);
    }

    [Fact]
    public void MapsStayWithinThreeAndEight()
    {
        Launch();

        // Going back from 3 stays at 3; seven presses forward reach 8 after five and stay there.
        Press(teszt.prevMap);
        Assert.Equal(3, PlayerPrefs.GetInt("toLoad"));
        for (int i = 0; i < 7; i++)
        {
            Press(teszt.nextMap);
        }
        Assert.Equal(8, PlayerPrefs.GetInt("toLoad"));
        Assert.Equal("BierRaceTrack", teszt.MapNameText.text);
        Assert.True(teszt.germ.activeSelf);
    }

    [Fact]
    public void GarageScreensOpenAndCloseWithTheirCameraShots()
    {
        Launch();

        Press(teszt.openModifyMenu);
        Assert.True(teszt.modifyMenu.activeSelf);
        Assert.True(teszt.TuningCanvas.activeSelf);
        Assert.False(teszt.mainMenu2.activeSelf);
        Assert.Equal("tuningCam", teszt.anim.playing);

        // Each screen plays its own camera shot, and closing a sub-screen returns to its parent's
        // shot.
        Press(teszt.openTyreChange);
        Assert.True(teszt.tyreMenu.activeSelf);
        Assert.False(teszt.modifyMenu.activeSelf);
        Assert.Equal("engine", teszt.anim.playing);

        Press(teszt.closeTyreChange);
        Assert.False(teszt.tyreMenu.activeSelf);
        Assert.True(teszt.modifyMenu.activeSelf);
        Assert.Equal("tuningCam", teszt.anim.playing);

        Press(teszt.backFromModify);
        Assert.False(teszt.modifyMenu.activeSelf);
        Assert.True(teszt.mainMenu2.activeSelf);
        Assert.Equal("camera_pan_slow2", teszt.anim.playing);
    }

    [Fact]
    public void MusicPlaysOneSongAfterAnother()
    {
        Launch();
        music player = GarageScene.Get<music>();
        string first = player.MusicTitleText.text;

        Assert.True(player.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(first, player.audioFile.name);
        Assert.True(player.MusicTitle.activeSelf);

        // The title shown is the name of the clip playing; within 3.1 s another song starts and
        // the title follows it.
        Wait(3.1f);
        Assert.NotEqual(first, player.MusicTitleText.text);
        Assert.True(player.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void MultiplayerMaterialsAreNamed()
    {
        Launch();
        mpMaterialNameSetter setter = GarageScene.Get<mpMaterialNameSetter>();

        Assert.Equal("mat1", setter.mat1.name);
        Assert.Equal("mat2", setter.mat2.name);
        Assert.Equal("mat3", setter.mat3.name);
    }
}
