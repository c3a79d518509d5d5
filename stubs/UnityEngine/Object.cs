// Stand-in for the Unity engine (UnityEngine core module): Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with Unity's null check for destroyed objects. The frames that drive
// them are run by Engine (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// Destruction happens at once in this stub, taking children and components with it,
        /// whereas Unity defers Destroy until after the current frame's Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!(obj is null) && !obj.destroyed)
                obj.DestroyNow();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (!(go is null))
                go.transform.root.gameObject.kept = true;
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        // Unity's null check: a destroyed object compares equal to null
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Gives only the name, while Unity's ToString appends the type in parentheses.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.Attach(this);
            components.Add(transform);
            Engine.Add(this);
        }

        public GameObject() : this("New Game Object")
        {
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T), true);
            component.Attach(this);
            components.Add(component);
            Engine.Added(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Inactive children and their components are searched too in this stub, unlike Unity,
        /// whose GetComponentInChildren skips inactive objects unless told to include them.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            return components.OfType<T>().Concat(transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()))
                .FirstOrDefault(c => c != null);
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            bool was = activeInHierarchy;
            active = value;
            Engine.ActivationChanged(this, was);
        }

        internal override void DestroyNow()
        {
            foreach (var child in transform.children.ToList())
                child.gameObject.DestroyNow();
            foreach (var component in components.ToList())
                component.DestroyNow();
            transform.parent = null;
            destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        internal void Attach(GameObject go)
        {
            gameObject = go;
            name = go.name;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal override void DestroyNow()
        {
            if (this is MonoBehaviour mb)
                Engine.Destroyed(mb);
            gameObject.components.Remove(this);
            destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                    return;
                _enabled = value;
                if (this is MonoBehaviour mb)
                    Engine.EnabledChanged(mb);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return _enabled && !destroyed && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal readonly List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            coroutines.Add(coroutine);
            Engine.Step(this, coroutine, true);
            return coroutine;
        }

        public void StopCoroutine(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
        }

        public void StopAllCoroutines()
        {
            coroutines.Clear();
        }

        public void Invoke(string methodName, float time)
        {
            invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time));
        }

        public void CancelInvoke()
        {
            invokes.Clear();
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            // Only the parents' position and rotation are composed here; their localScale is
            // ignored, whereas Unity's world position also applies the parents' scale.
            get { return _parent is null ? localPosition : _parent.position + _parent.rotation * localPosition; }
            set { localPosition = _parent is null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position); }
        }

        public Quaternion rotation
        {
            get { return _parent is null ? localRotation : _parent.rotation * localRotation; }
            set { localRotation = _parent is null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }

        public Transform root
        {
            get { return _parent is null ? this : _parent.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Keeps localPosition and localRotation, so the world pose moves with the new parent,
        /// unlike Unity's SetParent and parent setter, which keep the world position by default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            bool was = gameObject.activeInHierarchy;
            _parent?.children.Remove(this);
            _parent = newParent;
            newParent?.children.Add(this);
            Engine.ActivationChanged(gameObject, was);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    public class RectTransform : Transform
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}
