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
        // OnEnable can run many times, so the list and colour are made only once.
        if (this.serverList == null)
        {
            this.serverList = new List<GameObject>();
            this.unselectedColor = new Color(171.0f / 255.0f, 174.0f / 255.0f, 182.0f / 255.0f);
        }

        // Refreshes at once, then every two seconds; OnDisable cancels it, so re-enabling never
        // stacks repeats.
        InvokeRepeating("PopulateServerList", 0.0f, 2.0f);
    }

    public void OnDisable()
    {
        CancelInvoke();
    }


    public void PopulateServerList()
    {
        int playerY = 0;
        RoomInfo[] availableRoomns = PhotonNetwork.GetRoomList();

        // Rows are rebuilt each time, so the selection is kept by position and lands on whatever
        // room fills that row.
        int index = this.serverList.IndexOf(this.selectedObject);

        for (int i = 0; i < this.serverList.Count; ++i)
        {
            GameObject.Destroy(this.serverList[i]);
        }
        this.serverList.Clear();

        if(availableRoomns != null) {
            for (playerY = 0; playerY < availableRoomns.Length; playerY++)
            {


                if (!availableRoomns[playerY].open)
                    continue;


                // The counter includes skipped closed rooms, and returning here also skips the
                // selection restore.
                if (playerY > 150)
                    return;


                GameObject Object = (GameObject)Instantiate(Resources.Load("Room"));
                this.serverList.Add(Object);

                Object.transform.SetParent(panel, false);

                Text roomNAme = Object.transform.FindChild("NameText").GetComponent<Text>();
                Text roomPlayerCount = Object.transform.FindChild("ActualPerMaxPlayer").GetComponent<Text>();

                roomNAme.text = availableRoomns[playerY].name;
                roomPlayerCount.text = availableRoomns[playerY].playerCount + "/" + availableRoomns[playerY].maxPlayers;

                
                Debug.Log("PROP_COUNT: " + availableRoomns[playerY].customProperties.Count);
                Debug.Log("PROP MAP: " + availableRoomns[playerY].customProperties["map"]);
                Debug.Log("PROP MODE: " + availableRoomns[playerY].customProperties["mode"]);
                // The map and mode properties must be present as ints, or the cast throws and this
                // refresh stops.
                Object.GetComponent<RoomInfoPrefab>().mapID = (int)availableRoomns[playerY].customProperties["map"];
                Object.GetComponent<RoomInfoPrefab>().modID = (int)availableRoomns[playerY].customProperties["mode"];
                
            }
        }

        if(index >= 0 && index < this.serverList.Count)
        {
            this.selectedObject = this.serverList[index];
            this.selectedObject.transform.FindChild("Image").GetComponent<Image>().color = Color.white;
        }
    }
}
