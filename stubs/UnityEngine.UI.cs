// Stand-in for Unity's UI, SceneManagement and EventSystems modules, which are not here: only the
// members the garage scripts call.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color;
    }

    public class Slider : Component
    {
        public float value;
    }

    public class Image : Component
    {
        public Color color = Color.white;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Host.buildIndex };
        }

        /// <summary>Only remembers and prints the scene asked for: no other scene is in this project.</summary>
        public static void LoadSceneAsync(int sceneBuildIndex)
        {
            Host.sceneAskedFor = sceneBuildIndex;
            Console.WriteLine("Scene " + sceneBuildIndex + " asked for; it is not in this project.");
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
    }
}
