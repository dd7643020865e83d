using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

/// <summary>
/// Shows one listed room and joins it on request; RoomShower sets NameText, ActualPerMax, mapID and
/// modID right after instantiating it, so they are filled before Start runs.
/// </summary>
public class RoomInfoPrefab : MonoBehaviour {
    public Text NameText;
    public Text TrackName;
    public Text ModeName;
    public Text ActualPerMax;
    public Color OnlineColor = new Color(0.0f,0.9f,0.0f,0.9f);
    public Color OffLineColor = new Color(0.9f,0.0f,0.0f,0.9f);
    public int mapID;
    public int modID;
    /// <summary>
    /// Copied from NameText in Start; JoinRoom treats an empty value as a room that no longer
    /// exists.
    /// </summary>
    string roomName = string.Empty;

    void Start()
    {
        roomName = NameText.text;

        // Only the exact texts 2/2, 3/3 and 4/4 count as full; for example 3/4 gets OnlineColor.
        if(ActualPerMax.text == "2/2" || ActualPerMax.text == "3/3" || ActualPerMax.text == "4/4"){ ActualPerMax.color = OffLineColor;
        } else {  ActualPerMax.color = OnlineColor;
        }

        //Map and Mode nevek
        switch (mapID)
        {
            // Ids outside 3 to 9 leave TrackName as the prefab has it.
            case 3:
                TrackName.text = "Swear Master";
                break;
            case 4:
                TrackName.text = "Hillclimb";
                break;
            case 5:
                TrackName.text = "GulasRing";
                break;
            case 6:
                TrackName.text = "HastaLaRing";
                break;
            case 7:
                TrackName.text = "ChocolateRign";
                break;
            case 8:
                TrackName.text = "BierRaceTrack";
                break;
            case 9:
                TrackName.text = "Chernobyl";
                break;
        }

        switch (modID)
        {
            // Ids other than 0, 1 and 2 leave ModeName unchanged.
            case 0:
                ModeName.text = "Classic";
                break;
            case 1:
                ModeName.text = "CatchMe";
                break;
            case 2:
                ModeName.text = "CTF";
                break;
        }
    }
    public void JoinRoom()
    {
        if (!string.IsNullOrEmpty(roomName))
        {
            // A full room, by the same text test as Start, does nothing; otherwise the ids and
            // room name go into PlayerPrefs before build index 2 starts loading.
            if (ActualPerMax.text == "2/2" || ActualPerMax.text == "3/3" || ActualPerMax.text == "4/4")
            {}else{
                PlayerPrefs.SetInt("toLoad", mapID);
                PlayerPrefs.SetInt("isKergetozo", modID);
                PlayerPrefs.SetString("roomName", roomName);
               
                PlayerPrefs.SetInt("isToMenu", 0);

                SceneManager.LoadSceneAsync(2);
            }
        }
        else
        {
            Debug.Log("This room doesn exits more");
        }
    }
}
