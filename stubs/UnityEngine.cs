// Stand-in for the Unity engine: not Unity, only the few members that the game's scripts and the
// menu-scene example call, with a plain frame loop in place of Unity's player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// An object of the scene: a name and an active flag; the behaviours added to it join the engine.
    /// </summary>
    public class GameObject
    {
        #region Declare Variables
        public string name;
        private bool active = true;
        #endregion

        public GameObject(string name)
        {
            this.name = name;
        }

        #region Active
        // There is no hierarchy here, so an object is active in it when it is active itself.
        public bool activeInHierarchy
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }
        #endregion

        #region AddComponent
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            // As in Unity, the new behaviour's Awake runs at once, and its Start before its first Update.
            T behaviour = new T();
            behaviour.gameObject = this;
            Engine.behaviours.Add(behaviour);
            Engine.Call(behaviour, "Awake");
            return behaviour;
        }
        #endregion
    }

    /// <summary>
    /// The base of the game's scripts. The engine calls their Awake, Start and Update by name.
    /// </summary>
    public class MonoBehaviour
    {
        public GameObject gameObject { get; internal set; }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(routine);
        }
    }

    /// <summary>
    /// Audio source: the type alone, since the menu only declares one.
    /// </summary>
    public class AudioSource
    {
    }

    /// <summary>
    /// Yielded by a coroutine to wait the given seconds of scaled game time.
    /// </summary>
    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// A scene load in progress. Progress stops at 0.9 until the scene is allowed to switch in.
    /// </summary>
    public class AsyncOperation
    {
        internal int buildIndex;
        public float progress { get; internal set; }
        public bool allowSceneActivation = true;
    }

    /// <summary>
    /// Game time, scaled by timeScale.
    /// </summary>
    public static class Time
    {
        public static float timeScale = 1;
        public static float time { get; internal set; }
    }

    /// <summary>
    /// Writes log lines to Player.log in the working directory, as a built player does.
    /// </summary>
    public static class Debug
    {
        public const string LogFile = "Player.log";

        public static void Log(object message)
        {
            File.AppendAllText(LogFile, message + Environment.NewLine);
        }
    }

    /// <summary>
    /// Saved integers, kept as key=value lines in PlayerPrefs.txt in the working directory: read
    /// when a run starts, written when it quits.
    /// </summary>
    public static class PlayerPrefs
    {
        public const string FilePath = "PlayerPrefs.txt";
        private static Dictionary<string, int> values = new Dictionary<string, int>();

        #region Get and Set
        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
        #endregion

        #region Load and Save
        internal static void Load()
        {
            values.Clear();
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath).Where(l => l.Contains('=')))
                {
                    string[] pair = line.Split('=', 2);
                    values[pair[0].Trim()] = int.Parse(pair[1]);
                }
            }
        }

        public static void Save()
        {
            File.WriteAllLines(FilePath, values.Select(pair => pair.Key + "=" + pair.Value));
        }
        #endregion
    }

    /// <summary>
    /// The running player: quitting, opening links and loading scenes.
    /// </summary>
    public static class Application
    {
        public static bool isPlaying { get; internal set; }

        public static void Quit()
        {
            isPlaying = false;
            PlayerPrefs.Save();
        }

        public static void OpenURL(string url)
        {
            // There is no browser here: the address is printed instead.
            Console.WriteLine("OpenURL: " + url);
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            AsyncOperation load = new AsyncOperation();
            load.buildIndex = index;
            Engine.loads.Add(load);
            return load;
        }
    }

    /// <summary>
    /// The stand-in's player loop, which Unity keeps to itself: a new run, and one frame of a
    /// fixed 1/60 s at a time.
    /// </summary>
    public static class Engine
    {
        #region Declare Variables
        public const float FrameTime = 1f / 60f;
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<AsyncOperation> loads = new List<AsyncOperation>();
        private static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        private static List<KeyValuePair<float, IEnumerator>> routines = new List<KeyValuePair<float, IEnumerator>>();
        #endregion

        #region Reset
        // Starts a new run: an empty scene, the menu's scene active, PlayerPrefs read from the file
        // and a new log.
        public static void Reset()
        {
            behaviours.Clear();
            started.Clear();
            routines.Clear();
            loads.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            Application.isPlaying = true;
            SceneManagement.SceneManager.activeBuildIndex = 0;
            PlayerPrefs.Load();
            File.WriteAllText(Debug.LogFile, "");
        }
        #endregion

        #region Frame
        public static void Frame()
        {
            Time.time += FrameTime * Time.timeScale;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (started.Add(behaviour))
                {
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                Call(behaviour, "Update");
            }
            foreach (KeyValuePair<float, IEnumerator> routine in routines.ToArray())
            {
                if (Time.time >= routine.Key)
                {
                    routines.Remove(routine);
                    Resume(routine.Value);
                }
            }
            foreach (AsyncOperation load in loads.ToArray())
            {
                if (load.progress < 0.9f)
                {
                    load.progress = Math.Min(load.progress + 0.3f, 0.9f);
                }
                else if (load.allowSceneActivation)
                {
                    SceneManagement.SceneManager.activeBuildIndex = load.buildIndex;
                    load.progress = 1;
                    loads.Remove(load);
                }
            }
        }

        // Runs as many frames as the given seconds of game time take.
        public static void Wait(float seconds)
        {
            for (int frame = (int)Math.Round(seconds / FrameTime); frame > 0; frame--)
            {
                Frame();
            }
        }
        #endregion

        #region Calls
        internal static void Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo message = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            message?.Invoke(behaviour, null);
        }

        // Runs a coroutine up to its next yield and keeps it until its wait is over.
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds delay ? delay.seconds : 0;
                routines.Add(new KeyValuePair<float, IEnumerator>(Time.time + wait, routine));
            }
        }
        #endregion
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A loaded scene, known by its build index.
    /// </summary>
    public struct Scene
    {
        public int buildIndex;
    }

    /// <summary>
    /// Keeps the build index of the active scene.
    /// </summary>
    public static class SceneManager
    {
        internal static int activeBuildIndex;

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = activeBuildIndex };
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A UI label.
    /// </summary>
    public class Text
    {
        public string text;
    }

    /// <summary>
    /// A UI scroll bar, used by the menu as its loading bar.
    /// </summary>
    public class Scrollbar
    {
        public float size;
    }
}
