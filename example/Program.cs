/*
 * Drives the garage scene from standard input and prints only what each step changed. Main
 * launches the scene, then for each line takes a snapshot, runs the command and prints the
 * difference against that snapshot. A command is a wait in seconds, a lobby room to add, or a
 * script handler that is invoked by reflection and followed by one frame. Snapshot flattens shown
 * state, PlayerPrefs, material colours, the time scale, the Photon player's properties and any
 * asked-for scene into one string map.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using ExitGames.Client.Photon;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the garage menu: builds the scene, runs its frames and presses the
/// buttons named on standard input, printing what changed after the start and after each line.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Launch();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            // Restart rebuilds the scene, but PlayerPrefs live in a static dictionary that Build
            // does not clear, so the save carries over.
            if (line.Trim() == "restart")
            {
                Launch();
                continue;
            }
            Dictionary<string, string> before = Snapshot();
            try
            {
                Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                // A missing word or an unparsable number ends up here, for example "wait" alone or
                // "wait x"; the changes are still printed after it.
                Console.WriteLine("unknown command: " + line);
            }
            PrintChanges(before);
        }
    }

    static void Launch()
    {
        GarageScene.Build();
        Dictionary<string, string> before = Snapshot();
        // The first frame runs the Awake and OnEnable calls that loading held back, so the printed
        // changes include what the scripts did at load.
        Host.Frame(GarageScene.frame);
        PrintChanges(before);
    }

    static void Run(string[] words)
    {
        if (words.Length == 0)
        {
            return;
        }
        if (words[0] == "wait")
        {
            // A wait of 0.5 runs Round(0.5 * 60) = 30 frames of one sixtieth of a second.
            GarageScene.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
            return;
        }
        if (words[0] == "room")
        {
            // The syntax is "room name players max map mode [closed]". For example, "room A 2 4 1
            // 0" lists an open room with 2 of 4 players on map 1 in mode 0.
            Hashtable properties = new Hashtable { { "map", int.Parse(words[4]) }, { "mode", int.Parse(words[5]) } };
            bool open = !(words.Length > 6 && words[6] == "closed");
            PhotonNetwork.lobby.Add(new RoomInfo(words[1], open, int.Parse(words[2]), int.Parse(words[3]), properties));
            return;
        }

        // Script.method [n]: the button wired to that handler of the n-th script of that type.
        string[] handler = words[0].Split('.');
        // "tesztScript.Play 1" picks the second tesztScript. A word without exactly one dot leaves
        // script null, and the null-conditional below then skips handler[1].
        MonoBehaviour script = handler.Length == 2 ? GarageScene.Find(handler[0], words.Length > 1 ? int.Parse(words[1]) : 0) : null;
        // Only parameterless public methods declared on the script's own class match; inherited
        // ones such as StartCoroutine do not.
        MethodInfo method = script?.GetType().GetMethod(handler[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method == null)
        {
            Console.WriteLine("unknown handler: " + words[0]);
            return;
        }
        try
        {
            method.Invoke(script, null);
        }
        catch (TargetInvocationException e)
        {
            Console.Error.WriteLine(e.InnerException);
        }
        // The extra frame lets Start, Update and any timers now due react to the handler.
        Host.Frame(GarageScene.frame);
    }

    /// <summary>What a player would see, and what the save and the Photon player hold.</summary>
    static Dictionary<string, string> Snapshot()
    {
        Dictionary<string, string> state = new Dictionary<string, string>();
        foreach (GameObject each in Host.Objects)
        {
            string path = each.name;
            for (Transform up = each.transform.parent; up != null; up = up.parent)
            {
                path = up.gameObject.name + "/" + path;
            }
            string key = path;
            // Objects with the same path get " #2", " #3" and so on, in creation order, so a key
            // names the same object only while that order holds.
            for (int n = 2; state.ContainsKey(key); n++)
            {
                key = path + " #" + n;
            }
            // activeSelf is used, so a child under a hidden parent still reads "shown".
            state[key] = each.activeSelf ? "shown" : "hidden";
            Text text = each.GetComponent<Text>();
            if (text != null)
            {
                state[key + " text"] = "\"" + text.text + "\"";
            }
            Animation animation = each.GetComponent<Animation>();
            if (animation != null && animation.playing != null)
            {
                state[key + " animation"] = animation.playing;
            }
        }
        foreach (KeyValuePair<string, object> pref in Host.Prefs)
        {
            state["PlayerPrefs " + pref.Key] = Convert.ToString(pref.Value, CultureInfo.InvariantCulture);
        }
        foreach (KeyValuePair<string, Material> material in GarageScene.materials)
        {
            state[material.Key + " color"] = Format(material.Value.color);
            state[material.Key + " _SpecColor"] = Format(material.Value.GetColor("_SpecColor"));
        }
        state["Time.timeScale"] = Time.timeScale.ToString(CultureInfo.InvariantCulture);
        foreach (KeyValuePair<object, object> property in PhotonNetwork.player.customProperties)
        {
            state["Photon player " + property.Key] = Convert.ToString(property.Value, CultureInfo.InvariantCulture);
        }
        if (Host.sceneAskedFor != null)
        {
            state["scene asked for"] = Host.sceneAskedFor.ToString();
        }
        return state;
    }

    static void PrintChanges(Dictionary<string, string> before)
    {
        Dictionary<string, string> after = Snapshot();
        foreach (KeyValuePair<string, string> now in after)
        {
            if (!before.TryGetValue(now.Key, out string was) || was != now.Value)
            {
                Console.WriteLine(now.Key + ": " + now.Value);
            }
        }
        foreach (string key in before.Keys)
        {
            // A key present before but missing now, such as a destroyed object, prints as "gone".
            if (!after.ContainsKey(key))
            {
                Console.WriteLine(key + ": gone");
            }
        }
    }

    static string Format(Color color)
    {
        return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", color.r, color.g, color.b, color.a);
    }
}
