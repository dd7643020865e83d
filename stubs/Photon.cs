// Stand-in for the Photon client (PUN and ExitGames.Client.Photon), which is not here: only what the
// garage scripts call. There is no game server: the host lists the lobby's rooms itself.
using System.Collections.Generic;
using ExitGames.Client.Photon;

namespace ExitGames.Client.Photon
{
    /// <summary>Photon's property table, with keys and values of any type.</summary>
    public class Hashtable : Dictionary<object, object>
    {
    }
}

namespace Photon
{
    public class PunBehaviour : UnityEngine.MonoBehaviour
    {
    }
}

public class PhotonPlayer
{
    public readonly Hashtable customProperties = new Hashtable();

    /// <summary>Merges the properties into customProperties.</summary>
    public void SetCustomProperties(Hashtable propertiesToSet, Hashtable expectedValues = null, bool webForward = false)
    {
        foreach (KeyValuePair<object, object> property in propertiesToSet)
        {
            customProperties[property.Key] = property.Value;
        }
    }
}

public class RoomInfo
{
    public string name { get; private set; }
    public bool open { get; private set; }
    public int playerCount { get; private set; }
    public int maxPlayers { get; private set; }
    public Hashtable customProperties { get; private set; }

    public RoomInfo(string name, bool open, int playerCount, int maxPlayers, Hashtable customProperties)
    {
        this.name = name;
        this.open = open;
        this.playerCount = playerCount;
        this.maxPlayers = maxPlayers;
        this.customProperties = customProperties;
    }
}

public static class PhotonNetwork
{
    public static string playerName;
    /// <summary>The local player; the host sets a new one for each launch.</summary>
    public static PhotonPlayer player = new PhotonPlayer();
    /// <summary>The stand-in's own: the rooms the lobby lists, filled by the host.</summary>
    public static readonly List<RoomInfo> lobby = new List<RoomInfo>();

    public static RoomInfo[] GetRoomList()
    {
        return lobby.ToArray();
    }
}
