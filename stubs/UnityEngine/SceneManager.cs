// Stand-in of the Unity engine, written from what the scripts in src/ and the host call: the
// loaded scene, scene loads and the player loop. Not Unity itself.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        private static Scene active;
        private static int? pending;

        /// <summary>Builds a scene's objects by build index: the host's part, as Unity reads a scene file.</summary>
        public static Action<int> sceneBuilder;

        public static Scene GetActiveScene() => active;

        /// <summary>Takes effect after the current frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        /// <summary>
        /// One frame: Start for each behaviour of an active object not yet started, then Update for
        /// each; then the scene load asked for, if any, replaces the loaded objects.
        /// </summary>
        public static void Frame()
        {
            MonoBehaviour[] behaviours = GameObject.loaded.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in behaviours) Call(b, "Update");

            if (pending == null) return;
            active = new Scene { buildIndex = pending.Value };
            pending = null;
            GameObject.loaded.Clear();
            sceneBuilder(active.buildIndex);
        }

        private static void Call(MonoBehaviour b, string method)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
