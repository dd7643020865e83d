/*
 * Keeps a room list in step with the Photon lobby: while enabled it destroys and rebuilds every
 * row every two seconds, one Room prefab per open room under panel. Each row gets its name, player
 * count and ids before its own Start reads them.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class RoomShower : MonoBehaviour 
{
    public Transform panel;

    List<GameObject> serverList;
    private GameObject selectedObject;
    private Color unselectedColor;

    public void OnEnable()
    {
        // Created once, so re-enabling keeps the list; the repeat starts at once and runs until
        // OnDisable cancels it.
        if (this.serverList == null)
        {
            this.serverList = new List<GameObject>();
            this.unselectedColor = new Color(171.0f / 255.0f, 174.0f / 255.0f, 182.0f / 255.0f);
        }

        InvokeRepeating("PopulateServerList", 0.0f, 2.0f);
    }

    public void OnDisable()
    {
        CancelInvoke();
    }


    public void PopulateServerList()
    {
        int roomIndex = 0;
        RoomInfo[] availableRooms = PhotonNetwork.GetRoomList();

        // Row position of the selection, or -1 if none, taken before the rows are destroyed.
        int index = this.serverList.IndexOf(this.selectedObject);

        for (int i = 0; i < this.serverList.Count; ++i)
        {
            GameObject.Destroy(this.serverList[i]);
        }
        this.serverList.Clear();

        if(availableRooms != null) {
            for (roomIndex = 0; roomIndex < availableRooms.Length; roomIndex++)
            {


                if (!availableRooms[roomIndex].open)
                    continue;


                // roomIndex counts closed rooms too, so only array positions 0 to 150 yield rows;
                // an open room past them returns, skipping the selection restore.
                if (roomIndex > 150)
                    return;


                GameObject roomObject = (GameObject)Instantiate(Resources.Load("Room"));
                this.serverList.Add(roomObject);

                roomObject.transform.SetParent(panel, false);

                Text roomName = roomObject.transform.FindChild("NameText").GetComponent<Text>();
                Text roomPlayerCount = roomObject.transform.FindChild("ActualPerMaxPlayer").GetComponent<Text>();

                roomName.text = availableRooms[roomIndex].name;
                // For example 4 players of 4 gives 4/4, which RoomInfoPrefab treats as full.
                roomPlayerCount.text = availableRooms[roomIndex].playerCount + "/" + availableRooms[roomIndex].maxPlayers;

                
                Debug.Log("PROP_COUNT: " + availableRooms[roomIndex].customProperties.Count);
                Debug.Log("PROP MAP: " + availableRooms[roomIndex].customProperties["map"]);
                Debug.Log("PROP MODE: " + availableRooms[roomIndex].customProperties["mode"]);
                // These casts need map and mode stored as boxed ints.
                roomObject.GetComponent<RoomInfoPrefab>().mapID = (int)availableRooms[roomIndex].customProperties["map"];
                roomObject.GetComponent<RoomInfoPrefab>().modID = (int)availableRooms[roomIndex].customProperties["mode"];
                
            }
        }

        // Reselects whichever row now sits at the old position, painting its Image white.
        if(index >= 0 && index < this.serverList.Count)
        {
            this.selectedObject = this.serverList[index];
            this.selectedObject.transform.FindChild("Image").GetComponent<Image>().color = Color.white;
        }
    }
}
