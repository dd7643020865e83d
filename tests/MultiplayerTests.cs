/*
 * Checks the multiplayer path: naming the player, the room list built from PhotonNetwork.lobby,
 * joining a room, and the car data put on the Photon player. The name prompt reads one line of
 * Console input per dialog and answers with the first button. The base constructor leaves Console
 * input empty, so a prompt with no line left stays open; Answer supplies lines in the order the
 * prompts ask for them. Rows are expected only after Wait gives the room list time to refresh.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MultiplayerTests : GarageTest
{
    /// <summary>
    /// Replaces Console input; each prompt dialog consumes one line of it.
    /// </summary>
    static void Answer(string lines)
    {
        Console.SetIn(new StringReader(lines));
    }

    /// <summary>
    /// Adds a lobby room whose properties hold map 5 and mode 2, which a join copies into toLoad
    /// and isKergetozo.
    /// </summary>
    static void ListRoom(string name, bool open, int players, int max)
    {
        PhotonNetwork.lobby.Add(new RoomInfo(name, open, players, max, new ExitGames.Client.Photon.Hashtable { { "map", 5 }, { "mode", 2 } }));
    }

    /// <summary>
    /// Returns the room row at position n of the room list panel.
    /// </summary>
    static RoomInfoPrefab Row(int n)
    {
        return teszt.MP_Menu.GetComponent<RoomShower>().panel.GetChild(n).GetComponent<RoomInfoPrefab>();
    }

    [Fact]
    public void TheFirstMultiplayerVisitAsksForAName()
    {
        Launch();
        Answer("Speedster\n");

        // With no saved name, choosing multiplayer opens the prompt, and the answer goes to the
        // Photon name, PlayerPrefs and the label.
        Press(teszt.chooseMulti);
        Assert.Equal(1, PlayerPrefs.GetInt("isMultiPlayer"));
        Assert.Equal("Speedster", PhotonNetwork.playerName);
        Assert.Equal("Speedster", PlayerPrefs.GetString("playerName"));
        Assert.Equal("Speedster", teszt.player_name_mp.text);
        Assert.True(teszt.MP_Menu.activeSelf);
    }

    [Fact]
    public void NamesAreCutToThirteenAndShortOnesAskedAgain()
    {
        Launch();
        // Abc is too short, so a second prompt takes the next line, which is cut to its first 13
        // characters.
        Answer("Abc\nAbcdefghijklmnopqrst\n");

        Press(teszt.chooseMulti);
        Assert.Equal("Abcdefghijklm", PlayerPrefs.GetString("playerName"));

        // With a name saved the prompt doesn't open, so Another1 is still unread on Console.
        Launch();
        Answer("Another1\n");
        Press(teszt.chooseMulti);
        Assert.Equal("Abcdefghijklm", teszt.player_name_mp.text);
        Assert.Equal("Another1", Console.In.ReadLine());
    }

    [Fact]
    public void SaveNameFirstRefusesAShortName()
    {
        // A 3-letter saved name is refused with wrongName and the panel stays open; a 6-letter one
        // closes it.
        PlayerPrefs.SetString("playerName", "Abc");
        Launch();
        teszt.NameFirst.SetActive(true);

        Press(teszt.SaveNameFirst);
        Assert.True(teszt.wrongName.activeSelf);
        Assert.True(teszt.NameFirst.activeSelf);

        PlayerPrefs.SetString("playerName", "Abcdef");
        Press(teszt.SaveNameFirst);
        Assert.False(teszt.NameFirst.activeSelf);
    }

    [Fact]
    public void AListedRoomShowsAsARowThatJoins()
    {
        PlayerPrefs.SetString("playerName", "Speedster");
        Launch();
        Press(teszt.chooseMulti);
        ListRoom("Alpha", true, 1, 4);

        // Properties map 5 and mode 2 show as GulasRing and CTF, and a room with free places uses
        // OnlineColor.
        Wait(2f);
        RoomInfoPrefab row = Row(0);
        Assert.Equal("Alpha", row.NameText.text);
        Assert.Equal("1/4", row.ActualPerMax.text);
        Assert.Equal("GulasRing", row.TrackName.text);
        Assert.Equal("CTF", row.ModeName.text);
        Assert.Equal(row.OnlineColor, row.ActualPerMax.color);

        Press(row.JoinRoom);
        Assert.Equal(5, PlayerPrefs.GetInt("toLoad"));
        Assert.Equal(2, PlayerPrefs.GetInt("isKergetozo"));
        Assert.Equal("Alpha", PlayerPrefs.GetString("roomName"));
        Assert.Equal(2, Host.sceneAskedFor);
    }

    [Fact]
    public void ClosedRoomsAreLeftOutFullOnesNotJoinedAndRowsRefreshed()
    {
        PlayerPrefs.SetString("playerName", "Speedster");
        Launch();
        Press(teszt.chooseMulti);
        // The closed room gets no row; the full 2/2 room gets a row in OffLineColor whose join
        // asks for no scene.
        ListRoom("Closed", false, 1, 4);
        ListRoom("Full", true, 2, 2);

        Wait(2f);
        Transform panel = teszt.MP_Menu.GetComponent<RoomShower>().panel;
        Assert.Equal(1, panel.childCount);
        RoomInfoPrefab full = Row(0);
        Assert.Equal("Full", full.NameText.text);
        Assert.Equal(full.OffLineColor, full.ActualPerMax.color);
        Press(full.JoinRoom);
        Assert.Null(Host.sceneAskedFor);

        // The lobby becomes Closed, Full, Beta; removing index 1 drops Full, and after the next
        // refresh the panel holds only Beta, so old rows are removed rather than kept.
        ListRoom("Beta", true, 1, 3);
        PhotonNetwork.lobby.RemoveAt(1);
        Wait(2f);
        Assert.Equal(1, panel.childCount);
        Assert.Equal("Beta", Row(0).NameText.text);
    }

    [Fact]
    public void TheChosenCarIsPublishedToThePhotonPlayer()
    {
        PlayerPrefs.SetString("playerName", "Speedster");
        // Car 4 is saved and owned, so it stays chosen, and its saved colour 5, spec colour 7 and
        // helmet 3 are published with it.
        PlayerPrefs.SetInt("carInGame", 4);
        PlayerPrefs.SetInt("isGombszemuBought", 1);
        PlayerPrefs.SetInt("isFirstGame", 1);
        PlayerPrefs.SetInt("GombszemuColor", 5);
        PlayerPrefs.SetInt("GombszemuSpecColor", 7);
        PlayerPrefs.SetInt("whichHelmet", 3);
        Launch();

        Press(teszt.chooseMulti);
        Assert.Equal(5, PhotonNetwork.player.customProperties["whichColor"]);
        Assert.Equal(7, PhotonNetwork.player.customProperties["whichSpecColor"]);
        Assert.Equal(3, PhotonNetwork.player.customProperties["whichHelmet"]);
        Assert.Equal(4, PhotonNetwork.player.customProperties["usedCar"]);
    }
}
