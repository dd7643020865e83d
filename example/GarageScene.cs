using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the garage menu scene, build index 1, as its scene file fills it in the editor. The start
/// and the tests both load it through Build.
/// </summary>
public static class GarageScene
{
    /// <summary>The length of one frame, 60 a second.</summary>
    public const float frame = 1f / 60f;

    /// <summary>The materials the scene gave to script fields, by script and field name.</summary>
    public static readonly Dictionary<string, Material> materials = new Dictionary<string, Material>();

    static readonly string[] carModels = {"vfts2016", "vga2", "353", "melkuseresezer", "gombos", "rapid", "zapiAsd", "zastava", "800rs4", "KombiTrabi", "cupeNew2"};
    static readonly string[] songs = {"7Nap - Az utolso", "7Nap - Boldog boldogtalan", "7Nap - Paratlan", "7Nap - Regen regen", "7Nap - Rejtelem",
    "Camilla North Jens East - Invisible", "Paris Solemn - IN"};

    /// <summary>
    /// Builds the scene anew, PlayerPrefs kept, as when the game is launched. Its Awake and
    /// OnEnable come with the first Host.Frame.
    /// </summary>
    public static void Build()
    {
        Host.NewScene(1);
        PhotonNetwork.player = new PhotonPlayer();
        materials.Clear();

        // Blank placeholders for the art the scene loads from Resources.
        foreach (string model in carModels)
        {
            Host.AddResource(model, new GameObject(model));
        }
        foreach (string song in songs)
        {
            Host.AddResource(song, new AudioClip(song, 3f));
        }
        Host.AddResource("Room", RoomPrefab());

        GameObject cam = new GameObject("cam_fg");
        cam.AddComponent<Animation>();
        cam.AddComponent<CameraRotate>();
        tesztScript teszt = cam.AddComponent<tesztScript>();
        new GameObject("_manager").AddComponent<TutorialScriptMenu>().enabled = false;
        new GameObject("moneyMenu").AddComponent<moneyMenu>().cam_fg = cam;
        new GameObject("TuningMenu").AddComponent<TuningMenu>();
        new GameObject("tyreTuning").AddComponent<tyreTuning>();
        new GameObject("ColorChange").AddComponent<ColorChange>();
        GameObject player = new GameObject("music");
        player.AddComponent<AudioSource>();
        player.AddComponent<music>();
        new GameObject("mpMaterialNameSetter").AddComponent<mpMaterialNameSetter>();

        teszt.MP_Menu = new GameObject("tesztScript.MP_Menu");
        RoomShower rooms = teszt.MP_Menu.AddComponent<RoomShower>();
        rooms.panel = new GameObject("RoomShower.panel").transform;
        rooms.panel.SetParent(teszt.MP_Menu.transform, false);
        teszt.MP_Menu.AddComponent<setColorMPMenu>();
        teszt.MP_Menu.SetActive(false);

        teszt.isWrecked = Hidden("tesztScript.isWrecked");
        teszt.isWrecked.AddComponent<Animation>();
        CarWreckCounter counter = teszt.isWrecked.AddComponent<CarWreckCounter>();
        counter.indicators = new Image[3];
        for (int i = 0; i < counter.indicators.Length; i++)
        {
            counter.indicators[i] = Child<Image>(teszt.isWrecked, "indicator" + i);
        }
        teszt.carDots = new GameObject("tesztScript.carDots").transform;
        for (int i = 0; i < carModels.Length; i++)
        {
            new GameObject("dot" + i).transform.SetParent(teszt.carDots, false);
        }
        teszt.helmets = new GameObject[18];
        for (int i = 0; i < teszt.helmets.Length; i++)
        {
            teszt.helmets[i] = Hidden("tesztScript.helmets" + i);
        }

        foreach (GameObject each in new List<GameObject>(Host.Objects))
        {
            foreach (MonoBehaviour script in each.GetComponents<MonoBehaviour>())
            {
                Fill(script);
            }
        }
        // The first screen, which the intro leads into, is shown at load; Awake hides it when the
        // intro is skipped.
        foreach (GameObject first in new[] {teszt.mainMenu, teszt.OptionsButton, teszt.moneyBut, teszt.sideImage})
        {
            first.SetActive(true);
        }
    }

    /// <summary>The n-th script of that type in the scene, shown or hidden, else null.</summary>
    public static MonoBehaviour Find(string type, int n)
    {
        foreach (GameObject each in Host.Objects)
        {
            foreach (MonoBehaviour script in each.GetComponents<MonoBehaviour>())
            {
                if (script.GetType().Name == type && n-- == 0)
                {
                    return script;
                }
            }
        }
        return null;
    }

    public static T Get<T>(int n = 0) where T : MonoBehaviour
    {
        return (T)Find(typeof(T).Name, n);
    }

    /// <summary>Runs frames for that many seconds.</summary>
    public static void Wait(float seconds)
    {
        for (int i = (int)System.Math.Round(seconds / frame); i > 0; i--)
        {
            Host.Frame(frame);
        }
    }

    /// <summary>
    /// Gives each unset public field an object of its own, named after its script and field: the
    /// panels, buttons and notices start hidden, texts, sliders and images shown.
    /// </summary>
    static void Fill(MonoBehaviour script)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            string name = script.GetType().Name + "." + field.Name;
            if (field.GetValue(script) != null)
            {
                continue;
            }
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Hidden(name));
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(script, new GameObject(name).AddComponent<Text>());
            }
            else if (field.FieldType == typeof(Slider))
            {
                field.SetValue(script, new GameObject(name).AddComponent<Slider>());
            }
            else if (field.FieldType == typeof(Image))
            {
                field.SetValue(script, new GameObject(name).AddComponent<Image>());
            }
            else if (field.FieldType == typeof(Material))
            {
                Material material = new Material();
                material.name = name;
                materials[name] = material;
                field.SetValue(script, material);
            }
        }
    }

    /// <summary>The row RoomShower makes for each listed room.</summary>
    static GameObject RoomPrefab()
    {
        GameObject room = new GameObject("Room");
        RoomInfoPrefab info = room.AddComponent<RoomInfoPrefab>();
        info.NameText = Child<Text>(room, "NameText");
        info.ActualPerMax = Child<Text>(room, "ActualPerMaxPlayer");
        info.TrackName = Child<Text>(room, "TrackName");
        info.ModeName = Child<Text>(room, "ModeName");
        Child<Image>(room, "Image");
        return room;
    }

    static T Child<T>(GameObject parent, string name) where T : Component
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child.AddComponent<T>();
    }

    static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }
}
