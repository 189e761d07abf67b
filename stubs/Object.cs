/*
 * Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
 * Behaviour, MonoBehaviour): objects live in one scene list, a destroyed object compares equal to
 * null, Awake runs when a component's object is first active in the hierarchy, and SendMessage
 * calls a method by name on every component, as the host does for physics, focus and Java calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string _name;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : (other == null && destroyed);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Casts the original to GameObject, so in this stub cloning a component throws an
            // InvalidCastException, unlike Unity, which clones the component's whole GameObject
            // and returns the copied component.
            GameObject clone = ((GameObject)(Object)original).Clone(null);
            clone.transform.position = position;
            clone.transform.eulerAngles = rotation.eulerAngles;
            return (T)(Object)clone;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)(Object)((GameObject)(Object)original).Clone(parent);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // Casts to GameObject, so a component as target throws here, unlike Unity, which keeps
            // the component's GameObject; a child is also handled differently, since this stub
            // walks up and keeps its root while Unity only warns that it works on root objects.
            Transform t = ((GameObject)target).transform;
            while (t.parent != null)
            {
                t = t.parent;
            }
            t.gameObject.keepOnLoad = true;
        }

        /// <summary>
        /// Removes the object at once in this stub, so it compares equal to null on the next line,
        /// whereas Unity destroys it after the current Update loop; a Transform is silently ignored
        /// here, where Unity logs an error.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.DestroyHierarchy();
            }
            else if (obj is Component c && !(c is Transform))
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        internal bool isAsset;
        private bool _activeSelf = true;
        private Transform _transform;

        public GameObject(string name) : this(name, new Type[0])
        {
        }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = Array.IndexOf(components, typeof(RectTransform)) >= 0;
            _transform = rect ? new RectTransform() : new Transform();
            _transform.gameObject = this;
            this.components.Add(_transform);
            all.Add(this);
            foreach (Type type in components)
            {
                if (type != typeof(RectTransform) && type != typeof(Transform))
                {
                    AddComponent(type);
                }
            }
        }

        public Transform transform
        {
            get { return _transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public string tag { get; set; } = "Untagged";

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                return !destroyed && !isAsset && _activeSelf
                    && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value)
            {
                return;
            }
            _activeSelf = value;
            // Only Awake is called here, and deactivating calls nothing, unlike Unity, which also
            // calls OnEnable and OnDisable on the behaviours whose active state changes.
            if (value && activeInHierarchy)
            {
                AwakeHierarchy();
            }
        }

        internal void AwakeHierarchy()
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed)
                {
                    mb.awoken = true;
                    Engine.Call(mb, "Awake");
                }
            }
            foreach (Transform child in _transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.AwakeHierarchy();
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy)
            {
                mb.awoken = true;
                Engine.Call(mb, "Awake");
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default(T);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = _transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            foreach (Transform child in _transform.children)
            {
                child.gameObject.Collect(found);
            }
        }

        public void SendMessage(string methodName)
        {
            Send(methodName, new object[0]);
        }

        public void SendMessage(string methodName, object value)
        {
            Send(methodName, new object[] { value });
        }

        /// <summary>
        /// Matches methods by name and parameter count only, not by argument type, and a message
        /// nobody receives passes silently in this stub, unlike Unity's default, which logs an
        /// error that there is no receiver.
        /// </summary>
        void Send(string methodName, object[] args)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            foreach (Component c in components.ToArray())
            {
                foreach (MethodInfo m in c.GetType().GetMethods(flags))
                {
                    if (m.Name == methodName && m.GetParameters().Length == args.Length)
                    {
                        Engine.Invoke(m, c, args);
                        break;
                    }
                }
            }
        }

        public static GameObject Find(string name)
        {
            // Compares the whole name only, unlike Unity, where a name containing '/' is searched
            // as a path through the hierarchy.
            return all.Find(g => g.activeInHierarchy && g.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws a
            // UnityException.
            return all.Find(g => g.activeInHierarchy && g.tag == tag);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }

        internal GameObject Clone(Transform parent)
        {
            // Copies are made with MemberwiseClone, so every field is copied, private and
            // non-serialized ones too, and a list or array field is shared with the original;
            // Unity copies only serialized fields and duplicates their collections. Only fields
            // that directly hold an object of the copied hierarchy are redirected to its copy, not
            // references held inside lists or arrays.
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CopyInactive(parent, copies);
            foreach (Object copy in copies.Values)
            {
                (copy as MonoBehaviour)?.PointInto(copies);
            }
            clone.name = name + "(Clone)";
            clone._activeSelf = _activeSelf;
            if (clone.activeInHierarchy)
            {
                clone.AwakeHierarchy();
            }
            return clone;
        }

        /// <summary>Copies the hierarchy, recording each original object's copy.</summary>
        GameObject CopyInactive(Transform parent, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(name, _transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            copies[this] = copy;
            copies[_transform] = copy._transform;
            copy._activeSelf = false;
            copy.tag = tag;
            copy._transform.SetParent(parent, false);
            copy._transform.localPosition = _transform.localPosition;
            copy._transform.localEulerAngles = _transform.localEulerAngles;
            copy._transform.localScale = _transform.localScale;
            foreach (Component c in components)
            {
                if (!(c is Transform))
                {
                    copy.components.Add((Component)(copies[c] = c.CopyTo(copy)));
                }
            }
            foreach (Transform child in _transform.children)
            {
                GameObject childCopy = child.gameObject.CopyInactive(copy._transform, copies);
                childCopy._activeSelf = child.gameObject._activeSelf;
            }
            return copy;
        }

        internal void DestroyHierarchy()
        {
            foreach (Transform child in _transform.children.ToArray())
            {
                child.gameObject.DestroyHierarchy();
            }
            destroyed = true;
            foreach (Component c in components)
            {
                c.destroyed = true;
            }
            if (_transform.parent != null)
            {
                _transform.parent.children.Remove(_transform);
            }
            all.Remove(this);
        }
    }

    public class Component : Object
    {
        internal GameObject _gameObject;

        public GameObject gameObject
        {
            get { return _gameObject; }
            internal set { _gameObject = value; }
        }

        public Transform transform
        {
            get { return _gameObject.transform; }
        }

        public override string name
        {
            get { return _gameObject.name; }
            set { _gameObject.name = value; }
        }

        public string tag
        {
            get { return _gameObject.tag; }
            set { _gameObject.tag = value; }
        }

        public bool CompareTag(string tag)
        {
            return _gameObject.CompareTag(tag);
        }

        public T GetComponent<T>()
        {
            return _gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            return _gameObject.GetComponentInParent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return _gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return _gameObject.GetComponentsInChildren<T>();
        }

        internal virtual Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy._gameObject = owner;
            return copy;
        }

        /// <summary>Points this copy's fields that name an object of the copied hierarchy at its copy.</summary>
        internal void PointInto(Dictionary<Object, Object> copies)
        {
            for (Type type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (field.GetValue(this) is Object original && copies.TryGetValue(original, out Object counterpart))
                    {
                        field.SetValue(this, counterpart);
                    }
                }
            }
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag in this stub; setting it calls neither OnEnable nor OnDisable as Unity
        /// does, and Awake and GetComponent ignore it as they do in Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        internal override Component CopyTo(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
            copy.awoken = false;
            copy.started = false;
            return copy;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int steppedFrame;
        internal float resumeTime;
        internal AsyncOperation waitFor;
    }
}
