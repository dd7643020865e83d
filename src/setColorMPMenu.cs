/*
 * Publishes the selected car and its saved paint choices as Photon custom player properties each
 * time this object is enabled, so the other players in the room can read them.
 */
using System.Collections;
using UnityEngine;
using ExitGames.Client.Photon;

public class setColorMPMenu : Photon.PunBehaviour {
    int whichColor, whichSpecColor;

    void OnEnable() {
        setOnlineColor();
    }

    void setOnlineColor() {
        Debug.Log("SET ONLINE STUFF");
        // Maps the car index to its preference keys in the same order that moneyMenu uses, with 10
        // as Dacia. An index outside 0 to 10 leaves whichColor and whichSpecColor at their
        // previous values, which are 0 before the first call.
        switch(PlayerPrefs.GetInt("carInGame")) {
            case 0: 
                whichColor = PlayerPrefs.GetInt("VftsColor");
                whichSpecColor = PlayerPrefs.GetInt("VftsSpecColor");
                break;
            case 1:
                whichColor = PlayerPrefs.GetInt("VolgaColor");
                whichSpecColor = PlayerPrefs.GetInt("VolgaSpecColor");
                break;
            case 2:
                whichColor = PlayerPrefs.GetInt("WarnyuColor");
                whichSpecColor = PlayerPrefs.GetInt("WarnyuSpecColor");
                break;
            case 3:
                whichColor = PlayerPrefs.GetInt("melkusColor");
                whichSpecColor = PlayerPrefs.GetInt("melkusSpecColor");
                break;
            case 4:
                whichColor = PlayerPrefs.GetInt("GombszemuColor");
                whichSpecColor = PlayerPrefs.GetInt("GombszemuSpecColor");
                break;
            case 5:
                whichColor = PlayerPrefs.GetInt("RapidColor");
                whichSpecColor = PlayerPrefs.GetInt("RapidSpecColor");
                break;
            case 6:
                whichColor = PlayerPrefs.GetInt("ZapiColor");
                whichSpecColor = PlayerPrefs.GetInt("ZapiSpecColor");
                break;
            case 7:
                whichColor = PlayerPrefs.GetInt("ZastaColor");
                whichSpecColor = PlayerPrefs.GetInt("ZastaSpecColor");
                break;
            case 8:
                whichColor = PlayerPrefs.GetInt("T800Color");
                whichSpecColor = PlayerPrefs.GetInt("T800SpecColor");
                break;
            case 9:
                whichColor = PlayerPrefs.GetInt("KTrabiColor");
                whichSpecColor = PlayerPrefs.GetInt("KTrabiSpecColor");
                break;
            case 10:
                whichColor = PlayerPrefs.GetInt("DaciaColor");
                whichSpecColor = PlayerPrefs.GetInt("DaciaSpecColor");
                break;
        }
        // Keys under which the values are published; usedCar carries the raw car index and
        // whichHelmet the saved helmet, -1 by default.
        var initProps = new ExitGames.Client.Photon.Hashtable { 
                                          {"whichColor", whichColor}
                                        , {"whichSpecColor", whichSpecColor}
                                        , {"whichHelmet", PlayerPrefs.GetInt("whichHelmet")}
                                        , {"usedCar", PlayerPrefs.GetInt("carInGame")}
                                      };
        // With no expected values passed, the properties are set without any compare-and-swap
        // check, and webForward is false.
        PhotonNetwork.player.SetCustomProperties(initProps, null, false);
    }
}
