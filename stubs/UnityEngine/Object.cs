// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour, ScriptableObject). Plain: objects live in EngineHost's world, and the
// lifecycle messages are called by name as the engine does. No scenes, no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        internal int mInstanceId = EngineHost.NextId();
        internal bool mDestroyed;

        public string name { get; set; }

        public int GetInstanceID()
        {
            return mInstanceId;
        }

        public override int GetHashCode()
        {
            return mInstanceId;
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other) || (other == null && mDestroyed);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static bool operator ==(Object a, Object b)
        {
            var aNull = ReferenceEquals(a, null) || a.mDestroyed;
            var bNull = ReferenceEquals(b, null) || b.mDestroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.mDestroyed;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!obj) return;
            EngineHost.QueueDestroy(obj, Time.time + t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj) obj.OnDestroyObject();
        }

        /// <summary>
        /// Does nothing in this stub, which has no scenes. In Unity it keeps the object alive when
        /// a new scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static Object Instantiate(Object original)
        {
            if (original is GameObject go) return go.Clone(null);
            if (original is Component c)
            {
                var index = c.gameObject.mComponents.IndexOf(c);
                return c.gameObject.Clone(null).mComponents[index];
            }
            // Other objects get a shallow MemberwiseClone that keeps the original name and shares
            // any list or other reference fields. Unity's Instantiate copies serialized fields and
            // appends (Clone) to the name.
            var copy = (Object)original.MemberwiseClone();
            copy.mInstanceId = EngineHost.NextId();
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (var go in EngineHost.GameObjects)
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                var c = go.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        internal virtual void OnDestroyObject()
        {
            mDestroyed = true;
        }
    }

    public partial class GameObject : Object
    {
        internal readonly List<Component> mComponents = new List<Component>();
        private bool mActiveSelf = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            EngineHost.GameObjects.Add(this);
            AddComponent<Transform>();
        }

        public Transform transform
        {
            get { return (Transform)mComponents[0]; }
        }

        public bool activeSelf
        {
            get { return mActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (mDestroyed || !mActiveSelf) return false;
                var parent = transform.parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (mActiveSelf == value) return;
            var before = Behaviours(true).Where(b => b.isActiveAndEnabled).ToList();
            mActiveSelf = value;
            foreach (var go in Subtree())
            {
                if (!go.activeInHierarchy) continue;
                foreach (var c in go.mComponents.ToArray()) c.Awaken();
            }
            foreach (var b in Behaviours(true))
            {
                var now = b.isActiveAndEnabled;
                if (now && !before.Contains(b)) b.SendMessageOrNot("OnEnable");
                if (!now && before.Contains(b)) b.SendMessageOrNot("OnDisable");
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(require.m_Type0) == null) AddComponent(require.m_Type0);
            }

            var component = (Component)Activator.CreateInstance(componentType, true);
            component.mGameObject = this;
            if (component is Transform && mComponents.Count > 0 && mComponents[0] is Transform old)
            {
                ((Transform)component).TakeOver(old);
                mComponents[0] = component;
            }
            else
            {
                mComponents.Add(component);
            }
            if (activeInHierarchy)
            {
                component.Awaken();
                if (component is Behaviour b && b.enabled) b.SendMessageOrNot("OnEnable");
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in mComponents)
            {
                if (type.IsInstanceOfType(c) && !c.mDestroyed) return c;
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            return mComponents.Where(c => !c.mDestroyed).OfType<T>().ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return Subtree().Where(go => includeInactive || go.activeInHierarchy)
                .SelectMany(go => go.GetComponents<T>()).ToArray();
        }

        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var ret = new List<T>();
            for (var t = transform; t != null; t = t.parent)
            {
                if (includeInactive || t.gameObject.activeInHierarchy) ret.AddRange(t.gameObject.GetComponents<T>());
            }
            return ret.ToArray();
        }

        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (var child in transform.mChildren.ToArray())
            {
                foreach (var go in child.gameObject.Subtree()) yield return go;
            }
        }

        internal IEnumerable<Behaviour> Behaviours(bool children)
        {
            return (children ? Subtree() : new[] { this }).SelectMany(go => go.mComponents.OfType<Behaviour>()).ToList();
        }

        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(name + (parent == null ? "(Clone)" : string.Empty));
            copy.mActiveSelf = false;
            foreach (var c in mComponents)
            {
                if (c.mDestroyed) continue;
                var cc = (Component)c.CloneComponent();
                cc.mGameObject = copy;
                if (cc is Transform) copy.mComponents[0] = cc;
                else copy.mComponents.Add(cc);
            }
            foreach (var child in transform.mChildren) child.gameObject.Clone(copy.transform);
            if (parent != null) copy.transform.SetParent(parent, false);
            if (mActiveSelf) copy.SetActive(true);
            return copy;
        }

        internal override void OnDestroyObject()
        {
            if (mDestroyed) return;
            foreach (var child in transform.mChildren.ToArray()) child.gameObject.OnDestroyObject();
            foreach (var c in mComponents.ToArray()) c.OnDestroyObject();
            transform.SetParent(null);
            base.OnDestroyObject();
            EngineHost.GameObjects.Remove(this);
        }
    }

    public partial class Component : Object
    {
        internal GameObject mGameObject;
        internal bool mAwoken;

        public GameObject gameObject
        {
            get { return mGameObject; }
        }

        public Transform transform
        {
            get { return mGameObject.transform; }
        }

        public new string name
        {
            get { return mGameObject.name; }
            set { mGameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return mGameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return mGameObject.GetComponents<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return mGameObject.GetComponentsInChildren<T>(includeInactive);
        }

        internal object CloneComponent()
        {
            // Fields are copied shallowly, so references to other objects in the cloned hierarchy
            // still point at the originals. Unity's Instantiate redirects such references to the
            // matching copies.
            var copy = (Component)MemberwiseClone();
            copy.mAwoken = false;
            copy.mInstanceId = EngineHost.NextId();
            copy.OnCloned();
            return copy;
        }

        internal virtual void OnCloned()
        {
        }

        internal void Awaken()
        {
            if (mAwoken) return;
            mAwoken = true;
            if (this is MonoBehaviour mb) EngineHost.Behaviours.Add(mb);
            SendMessageOrNot("Awake");
        }

        internal object SendMessageOrNot(string message, params object[] args)
        {
            var method = EngineHost.FindMessage(GetType(), message, args.Length);
            if (method == null) return null;
            try
            {
                return method.Invoke(this, args.Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal override void OnDestroyObject()
        {
            if (mDestroyed) return;
            if (this is Behaviour b && b.isActiveAndEnabled) SendMessageOrNot("OnDisable");
            if (mAwoken) SendMessageOrNot("OnDestroy");
            base.OnDestroyObject();
            if (this is MonoBehaviour mb) EngineHost.Behaviours.Remove(mb);
            if (!(this is Transform)) mGameObject.mComponents.Remove(this);
        }
    }

    public partial class Transform : Component, IEnumerable
    {
        internal List<Transform> mChildren = new List<Transform>();
        internal Transform mParent;

        public Transform parent
        {
            get { return mParent; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return mChildren.Count; }
        }

        /// <summary>
        /// Position and scale are plain stored values in this stub and are not tied to the parent,
        /// so moving a parent leaves its children where they were. In Unity a child's world
        /// position follows its parent.
        /// </summary>
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform GetChild(int index)
        {
            return mChildren[index];
        }

        /// <summary>
        /// Matches only the exact name of a direct child in this stub. Unity also accepts a
        /// slash-separated path to a deeper descendant.
        /// </summary>
        public Transform Find(string n)
        {
            return mChildren.FirstOrDefault(c => c.name == n);
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        /// <summary>
        /// worldPositionStays is ignored here, because position never depends on the parent. In
        /// Unity, false keeps the local position instead, so the world position changes.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (mParent == p) return;
            var before = gameObject.Behaviours(true).Where(b => b.isActiveAndEnabled).ToList();
            mParent?.mChildren.Remove(this);
            mParent = p;
            p?.mChildren.Add(this);
            if (gameObject.mDestroyed) return;
            foreach (var go in gameObject.Subtree())
            {
                if (go.activeInHierarchy) foreach (var c in go.mComponents.ToArray()) c.Awaken();
            }
            foreach (var b in gameObject.Behaviours(true))
            {
                var now = b.isActiveAndEnabled;
                if (now && !before.Contains(b)) b.SendMessageOrNot("OnEnable");
                if (!now && before.Contains(b)) b.SendMessageOrNot("OnDisable");
            }
        }

        public IEnumerator GetEnumerator()
        {
            return mChildren.ToList().GetEnumerator();
        }

        internal override void OnCloned()
        {
            mChildren = new List<Transform>();
            mParent = null;
        }

        internal virtual void TakeOver(Transform old)
        {
            mParent = old.mParent;
            if (mParent != null) mParent.mChildren[mParent.mChildren.IndexOf(old)] = this;
            mChildren.AddRange(old.mChildren);
            foreach (var child in mChildren) child.mParent = this;
            position = old.position;
            localScale = old.localScale;
            old.mDestroyed = true;
        }
    }

    public partial class Behaviour : Component
    {
        private bool mEnabled = true;

        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled == value) return;
                mEnabled = value;
                if (!mGameObject.activeInHierarchy || !mAwoken) return;
                SendMessageOrNot(value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled
        {
            get { return mEnabled && !mDestroyed && mGameObject != null && mGameObject.activeInHierarchy; }
        }
    }

    public partial class MonoBehaviour : Behaviour
    {
        internal bool mStarted;

        internal override void OnCloned()
        {
            mStarted = false;
        }

        /// <summary>
        /// Starts and steps the routine even when the object is inactive in this stub. Unity
        /// refuses with an error when the GameObject is inactive.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            EngineHost.Coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.mFinished = true;
        }

    }

    public partial class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            // Creates the instance without calling Awake or OnEnable, unlike Unity's
            // CreateInstance, which sends both.
            var ret = (ScriptableObject)Activator.CreateInstance(type, true);
            ret.name = string.Empty;
            return ret;
        }
    }
}
