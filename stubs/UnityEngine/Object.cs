/*
 * Stand-in for Unity's object model: Object, GameObject, Component, Transform, Behaviour and
 * MonoBehaviour, with only the members the game's scripts call. A destroyed object equals null,
 * as in Unity. The messages (Awake, Start, Update, ...) are found by name and sent by Player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Gives only the name. Unity's Object.ToString adds the type in brackets after the name.
        /// </summary>
        public override string ToString() { return name; }

        /// <summary>Takes effect at the end of the frame, as in Unity.</summary>
        public static void Destroy(Object obj)
        {
            if (obj) Player.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Marks the root of any child object as persistent. Unity keeps only root objects, or
            // components on them, and for a child it logs a warning and keeps nothing.
            if (go) go.transform.root.gameObject.persistent = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Player.LiveObjects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        /// <summary>Copies the object and its components (fields included) as "name(Clone)".</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // This cast throws for a Component. Unity also accepts a component, clones its whole
            // object and returns the matching component. The rotation argument is never used here.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.transform.position = position;
            // Copies only the object's own components, by a shallow field copy, and never its
            // child objects. Unity clones the whole hierarchy below the original.
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                copy.AddComponent(c.GetType(), clone =>
                {
                    for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            f.SetValue(clone, f.GetValue(c));
                });
            }
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool persistent;
        internal bool asset;
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            asset = Player.makingAsset;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (!asset) Player.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return !destroyed && !asset && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            List<Behaviour> under = Player.BehavioursUnder(this);
            List<Behaviour> before = under.Where(b => b.isActiveAndEnabled).ToList();
            active = value;
            if (Player.loading) return;
            foreach (Behaviour b in under)
            {
                bool was = before.Contains(b), now = b.isActiveAndEnabled;
                if (was && !now && b.awoken) Player.Send(b, "OnDisable");
                if (!was && now)
                {
                    if (b.awoken) Player.Send(b, "OnEnable");
                    else Player.Wake(b);
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T), null);
        }

        internal Component AddComponent(Type type, Action<Component> setup)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            setup?.Invoke(c);
            components.Add(c);
            if (c is Behaviour b && !Player.loading && activeInHierarchy) Player.Wake(b);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default(T);
        }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }

        /// <summary>Finds an active object by name, as Unity does.</summary>
        public static GameObject Find(string name)
        {
            // Matches the whole name exactly. Unity also accepts a path with '/' that walks down
            // from a root object.
            return Player.LiveObjects().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Player.LiveObjects().Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// A plain stored value that ignores the parent, so moving a parent leaves its children
        /// where they are. In Unity, position is world space and follows the parent.
        /// </summary>
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                bool was = isActiveAndEnabled;
                isEnabled = value;
                if (was != isActiveAndEnabled && awoken) Player.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled { get { return isEnabled && !destroyed && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, routine = routine };
            Player.coroutines.Add(c);
            c.Step();
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Player.FindMessage(GetType(), methodName, 0).Invoke(this, null));
        }

        /// <summary>Calls the method by name after the given seconds of scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            Player.invokes.Add(new Player.PendingInvoke { target = this, method = methodName, due = Time.time + time });
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int steppedFrame;
        internal bool done;

        internal void Step()
        {
            steppedFrame = Time.frameCount;
            if (!routine.MoveNext()) { done = true; return; }
            // Any yielded value other than WaitForSeconds resumes next frame. Unity treats other
            // yield instructions, such as WaitForEndOfFrame or a nested Coroutine, each in its own
            // way.
            resumeAt = routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
