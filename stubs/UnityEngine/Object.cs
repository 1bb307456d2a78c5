// A plain stand-in of the Unity engine (not Unity's code): objects, components, behaviours and
// coroutines, with only the members that the scripts, the tests and the example call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The base of everything in a scene. A destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        internal virtual bool IsDestroyed => destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.IsDestroyed;
            bool bNull = ReferenceEquals(b, null) || b.IsDestroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Removes a component, or an object with its children, at once; OnDestroy is called on the
        /// behaviours that had woken up.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }

            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray())
                {
                    Destroy(child.gameObject);
                }
                go.transform.SetParent(null);
                GameObject.scene.Remove(go);
                foreach (Component c in go.components.ToArray())
                {
                    Destroy(c);
                }
                go.destroyed = true;
            }
            else
            {
                Component c = (Component)obj;
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                if (c is MonoBehaviour b && b.awoken)
                {
                    b.Call("OnDestroy");
                }
            }
        }

        /// <summary>
        /// Clones an object with copies of its components into the scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.transform.localScale = original.transform.localScale;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (Component c in original.components)
            {
                if (!(c is Transform))
                {
                    clone.Attach(c.Copy());
                }
            }
            clone.Wake();
            return clone;
        }

        /// <summary>
        /// Keeps the object through LoadScene.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.keep = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public override string name => gameObject.name;

        internal override bool IsDestroyed => destroyed || gameObject.destroyed;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>
    /// Script behaviours: the host calls their Awake, Start, Update and messages by name, private
    /// ones included, as Unity does.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        internal bool Runs => enabled && !IsDestroyed && gameObject.activeInHierarchy;

        /// <summary>
        /// Runs the routine at once up to its first yield; the host resumes it each frame.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            if (coroutine.Advance(0))
            {
                coroutines.Add(coroutine);
            }
            return coroutine;
        }

        internal void Call(string method, object argument = null)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            MethodInfo m = GetType().GetMethod(method, flags);
            if (m != null)
            {
                object[] args = m.GetParameters().Length == 0 ? null : new[] { argument };
                m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = false;
            copy.started = false;
            copy.coroutines = new List<Coroutine>();
            return copy;
        }
    }

    public sealed class Coroutine
    {
        private readonly IEnumerator routine;
        private float wait;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        /// <summary>
        /// Counts the scaled time down and resumes the routine when its wait is over; false once it
        /// has ended.
        /// </summary>
        internal bool Advance(float deltaTime)
        {
            wait -= deltaTime;
            if (wait > 0)
            {
                return true;
            }
            if (!routine.MoveNext())
            {
                return false;
            }
            wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Every live object of the scene, children included; prefabs are not in it.
        /// </summary>
        internal static readonly List<GameObject> scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        private readonly bool inScene;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = new Transform();
            Attach(transform);
            if (inScene)
            {
                scene.Add(this);
            }
        }

        public string tag { get; set; } = "Untagged";

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name)
        {
            return scene.Find(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return scene.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        /// <summary>
        /// Awake runs at once when the object is active in the scene, else when it becomes so.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            Wake();
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default;
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
            {
                if (found == null && child.gameObject.activeInHierarchy)
                {
                    found = child.gameObject.GetComponentInChildren<T>();
                }
            }
            return found;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Wake();
        }

        /// <summary>
        /// Calls the named method, private ones included, on every behaviour of this object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                (c as MonoBehaviour)?.Call(methodName, value);
            }
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        internal void Wake()
        {
            if (!inScene || destroyed || !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components.ToArray())
            {
                (c as MonoBehaviour)?.Wake();
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Wake();
            }
        }
    }

    /// <summary>
    /// Position, rotation and scale, with a parent and children; a child's position is its
    /// parent's plus its local one.
    /// </summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Quaternion rotation { get; set; }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public Transform Find(string childName)
        {
            return children.Find(c => c.name == childName);
        }
    }
}
