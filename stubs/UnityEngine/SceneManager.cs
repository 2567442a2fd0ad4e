// Stand-in for the Unity engine: scenes, built in code by the host since there are no scene files.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        private static Scene active;
        internal static string toLoad;

        // Stand-in only: the host registers the code that builds each scene.
        public static void Register(string sceneName, Action build)
        {
            builders[sceneName] = build;
        }

        // The load is carried out at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            toLoad = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return active;
        }

        internal static void Load()
        {
            Engine.Clear();
            active = new Scene { name = toLoad };
            toLoad = null;
            builders[active.name]();
        }
    }
}
