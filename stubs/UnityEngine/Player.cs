/*
 * Stand-in for the Unity player loop. Not Unity API: the host program drives it. It holds the
 * build list of scenes (each laid out in code by the host), loads them, sends the messages by
 * name and runs one frame at a time in simulated time (1/60 s a frame), so that runs repeat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        internal class PendingInvoke
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<PendingInvoke> invokes = new List<PendingInvoke>();
        internal static bool loading, makingAsset;
        internal static int loadRequest = -1;
        internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

        /// <summary>The scenes of the build, in order, each laid out by the host.</summary>
        public static readonly List<KeyValuePair<string, Action>> BuildList = new List<KeyValuePair<string, Action>>();

        public static int LoadedLevel { get; private set; } = -1;
        public static RuntimePlatform Platform = RuntimePlatform.Android;
        public static SystemLanguage Language = SystemLanguage.English;
        public static bool QuitRequested { get; internal set; }

        /// <summary>Exceptions thrown by the scripts; like Unity, the player logs them and goes on.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        /// <summary>Clears the world and time, and reads PlayerPrefs from the given file.</summary>
        public static void Reset(string prefsPath)
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            invokes.Clear();
            prefabs.Clear();
            Exceptions.Clear();
            loadRequest = -1;
            LoadedLevel = -1;
            QuitRequested = false;
            Platform = RuntimePlatform.Android;
            Language = SystemLanguage.English;
            Time.Reset();
            Input.Clear();
            Advertisements.Advertisement.NextResult = Advertisements.ShowResult.Finished;
            Screen.width = 640;
            Screen.height = 960;
            PlayerPrefs.Open(prefsPath);
        }

        /// <summary>Registers a prefab for Resources.Load; it is an asset, never awake.</summary>
        public static GameObject AddPrefab(string path, string name, Action<GameObject> setup)
        {
            makingAsset = true;
            GameObject go = new GameObject(name);
            setup(go);
            makingAsset = false;
            prefabs[path] = go;
            return go;
        }

        /// <summary>Finds a live object by name, active or not, for the host to look at.</summary>
        public static GameObject FindAny(string name)
        {
            return LiveObjects().FirstOrDefault(go => go.name == name);
        }

        /// <summary>Loads the first scene of the build list.</summary>
        public static void Start()
        {
            Load(0);
        }

        /// <summary>Runs one frame: Start, Update, due Invokes, coroutines, OnGUI, destroys, level load.</summary>
        public static void Frame()
        {
            Time.Advance();
            List<Behaviour> all = Behaviours();
            foreach (Behaviour b in all)
                if (b.awoken && !b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (Behaviour b in all)
                if (b.started && b.isActiveAndEnabled) Send(b, "Update");
            foreach (PendingInvoke i in invokes.ToList())
                if (Time.time >= i.due)
                {
                    invokes.Remove(i);
                    if (i.target) Send(i.target, i.method);
                }
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!c.owner || !c.owner.gameObject.activeInHierarchy) c.done = true;
                else if (!c.done && Time.time >= c.resumeAt && c.steppedFrame < Time.frameCount) Guard(c.Step);
                if (c.done) coroutines.Remove(c);
            }
            // OnGUI goes once a frame, as a repaint. Unity calls it at least twice a frame, for
            // layout and repaint, and again for each input event.
            foreach (Behaviour b in all)
                if (b.started && b.isActiveAndEnabled) Send(b, "OnGUI");
            Input.Clear();
            EndOfFrame();
        }

        /// <summary>Sends a message to every live, active behaviour, as the player does for
        /// OnApplicationPause and OnApplicationQuit.</summary>
        public static void SendToAll(string message, params object[] args)
        {
            foreach (Behaviour b in Behaviours())
                if (b.awoken && b.isActiveAndEnabled) Send(b, message, args);
        }

        static void EndOfFrame()
        {
            ProcessDestroys();
            if (loadRequest < 0) return;
            Load(loadRequest);
        }

        static void Load(int level)
        {
            loadRequest = -1;
            foreach (GameObject go in LiveObjects())
                if (go.transform.parent == null && !go.persistent) DestroyTree(go);
            LoadedLevel = level;
            loading = true;
            try { BuildList[level].Value(); }
            finally { loading = false; }
            foreach (Behaviour b in Behaviours())
                if (!b.awoken && b.isActiveAndEnabled) Wake(b);
            foreach (Behaviour b in Behaviours())
                if (b.awoken && b.isActiveAndEnabled) Send(b, "OnLevelWasLoaded", level);
            ProcessDestroys();
        }

        static void ProcessDestroys()
        {
            while (destroyQueue.Count > 0)
            {
                List<Object> queue = destroyQueue.ToList();
                destroyQueue.Clear();
                foreach (Object o in queue)
                {
                    if (o is GameObject go) DestroyTree(go);
                    else if (o is Component c && !c.destroyed)
                    {
                        if (c is Behaviour b) Retire(b);
                        c.destroyed = true;
                        c.gameObject.components.Remove(c);
                    }
                    else o.destroyed = true;
                }
            }
        }

        static void DestroyTree(GameObject go)
        {
            if (go.destroyed) return;
            foreach (Transform child in go.transform.children.ToList()) DestroyTree(child.gameObject);
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToList()) Retire(b);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            objects.Remove(go);
        }

        static void Retire(Behaviour b)
        {
            if (b.awoken && b.isActiveAndEnabled) Send(b, "OnDisable");
            if (b.awoken) Send(b, "OnDestroy");
        }

        internal static void Wake(Behaviour b)
        {
            b.awoken = true;
            Send(b, "Awake");
            if (b.isActiveAndEnabled) Send(b, "OnEnable");
        }

        internal static List<GameObject> LiveObjects()
        {
            return objects.Where(go => !go.destroyed).ToList();
        }

        static List<Behaviour> Behaviours()
        {
            return LiveObjects().SelectMany(go => go.components.OfType<Behaviour>()).ToList();
        }

        internal static List<Behaviour> BehavioursUnder(GameObject go)
        {
            return go.components.OfType<Behaviour>()
                .Concat(go.transform.children.SelectMany(t => BehavioursUnder(t.gameObject))).ToList();
        }

        /// <summary>Finds a message method by name, public or private, up to MonoBehaviour.</summary>
        internal static MethodInfo FindMessage(Type type, string name, int argCount)
        {
            string key = type.FullName + "." + name + "/" + argCount;
            if (messages.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= argCount)
                    .OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
            return messages[key] = found;
        }

        internal static void Send(Behaviour b, string message, params object[] args)
        {
            MethodInfo m = FindMessage(b.GetType(), message, args.Length);
            if (m != null) Guard(() => m.Invoke(b, args.Take(m.GetParameters().Length).ToArray()));
        }

        static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Exceptions.Add(inner);
                Debug.LogError(inner.GetType().Name + ": " + inner.Message + "\n" + inner.StackTrace);
            }
        }
    }
}
