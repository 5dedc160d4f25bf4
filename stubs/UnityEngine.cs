// Stand-in for the Unity engine and Unity Ads: the members that the project calls, plus the
// engine's part (Frame runs one frame) and the viewer's (Close ends a video).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Sprite { }
    public class GameObject { }
    public class Canvas { }

    public static class Time
    {
        public static float timeScale = 1f, deltaTime;
    }

    public static class Debug
    {
        public static void LogWarning(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept only in memory, unlike Unity's PlayerPrefs, which are saved between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public class MonoBehaviour
    {
        readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        bool started;

        /// <summary>
        /// Awake runs from the constructor here; in Unity the engine calls it when the component is
        /// created.
        /// </summary>
        public MonoBehaviour() => Call("Awake");

        void Call(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add(routine);
        }

        public static void Frame(float seconds, params MonoBehaviour[] scripts)
        {
            Time.deltaTime = seconds * Time.timeScale;
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.started) script.Call("Start");
                script.started = true;
                script.Call("Update");
                script.coroutines.RemoveAll(routine => !routine.MoveNext());
            }
        }
    }
}

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.UI { }

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static ShowOptions shown;
        public static bool isInitialized;
        public static bool isShowing => shown != null;

        public static void Initialize(string gameId) => isInitialized = true;
        /// <summary>
        /// Ready whenever initialized and not showing; Unity Ads also waits for an ad to load.
        /// </summary>
        public static bool IsReady() => isInitialized && !isShowing;

        public static void Show(string placementId, ShowOptions options) => shown = options;

        public static void Close(ShowResult result)
        {
            ShowOptions ended = shown;
            shown = null;
            ended?.resultCallback?.Invoke(result);
        }
    }
}
