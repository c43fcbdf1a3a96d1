// Stand-in for the Unity engine (not Unity itself): objects, components and the frame loop, with
// only what the project's code calls. EngineLoop.Step is the one entry the engine itself would own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        // A destroyed object compares equal to null, as the engine's objects do.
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

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }

        public override bool Equals(object other)
        {
            return other is Object o ? ReferenceEquals(this, o) : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        /// <summary>A GameObject is copied with copies of its components; other objects are copied field by field.</summary>
        public static Object Instantiate(Object original)
        {
            if (original is GameObject go)
            {
                return go.Clone();
            }
            // A Component copied here is a lone field-by-field copy that still points at the
            // original's GameObject and is not in its component list. Unity instead clones the
            // whole GameObject and returns the matching component of that clone.
            var copy = (Object)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        internal Object CloneFields()
        {
            return (Object)MemberwiseClone();
        }

        /// <summary>Marks the object; it goes at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null))
            {
                EngineLoop.pendingDestroy.Add(obj);
            }
        }

        /// <summary>
        /// Does nothing in this stub, which builds one scene and never loads another. In Unity the
        /// object is kept when a new scene replaces the current one.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            EngineLoop.gameObjects.Add(this);
            AddComponent<Transform>();
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed; }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>On an active object the component wakes at once; on an inactive one it waits for SetActive(true).</summary>
        public Component AddComponent(Type type)
        {
            // The components the new one requires come first, so they are there for its Awake.
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(require.m_Type0) == null)
                {
                    AddComponent(require.m_Type0);
                }
            }
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (active)
            {
                component.Wake();
            }
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            active = value;
            foreach (Component component in components.ToArray())
            {
                if (value)
                {
                    component.Wake();
                }
                else if (component is Behaviour behaviour)
                {
                    behaviour.Disable();
                }
            }
        }

        internal GameObject Clone()
        {
            var clone = new GameObject(name + "(Clone)") { active = false };
            Transform from = transform, to = clone.transform;
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            foreach (Component component in components.Skip(1))
            {
                // Every field is copied as is, so reference fields such as lists stay shared with
                // the original. Unity copies a clone's serialized fields through serialization,
                // giving it its own lists and arrays.
                var copy = (Component)component.CloneFields();
                copy.ResetState();
                clone.Attach(copy);
            }
            clone.SetActive(active);
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        internal bool awakened;

        internal virtual void ResetState()
        {
            awakened = false;
            destroyed = false;
        }

        internal virtual void Wake()
        {
            awakened = true;
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        // Objects have no parents here, so world values are the local ones.
        public Vector3 position
        {
            get { return localPosition; }
            set { localPosition = value; }
        }

        public Quaternion rotation
        {
            get { return localRotation; }
            set { localRotation = value; }
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;
        internal bool onEnableCalled;
        internal bool started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                {
                    return;
                }
                isEnabled = value;
                if (!value)
                {
                    Disable();
                }
                else if (awakened && gameObject.activeSelf)
                {
                    Enable();
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return isEnabled && onEnableCalled && !destroyed; }
        }

        internal override void ResetState()
        {
            base.ResetState();
            onEnableCalled = false;
            started = false;
        }

        internal override void Wake()
        {
            if (!awakened)
            {
                awakened = true;
                EngineLoop.Send(this, "Awake");
            }
            if (isEnabled && !destroyed)
            {
                Enable();
            }
        }

        private void Enable()
        {
            if (!onEnableCalled)
            {
                onEnableCalled = true;
                EngineLoop.Send(this, "OnEnable");
            }
        }

        internal void Disable()
        {
            if (onEnableCalled)
            {
                onEnableCalled = false;
                EngineLoop.Send(this, "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // Starts even when the GameObject is inactive and runs the first step at once. In that
            // case Unity logs an error and does not start the coroutine.
            var coroutine = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(coroutine);
            coroutine.MoveNext();
            return coroutine;
        }

        public void StopAllCoroutines()
        {
            EngineLoop.coroutines.RemoveAll(c => c.owner == this);
        }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>A running routine: resumed each frame after Update, until it ends or its owner goes.</summary>
    public class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        private readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
        private float resumeTime;
        private Coroutine waitingFor;
        private int frame;
        internal bool finished;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            routines.Push(routine);
        }

        internal bool Ready
        {
            get { return Time.frameCount > frame && Time.time >= resumeTime && (waitingFor == null || waitingFor.finished); }
        }

        internal void MoveNext()
        {
            frame = Time.frameCount;
            while (routines.Count > 0)
            {
                IEnumerator top = routines.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    // An exception ends this coroutine only, as the engine logs it and runs on.
                    Debug.LogError(e);
                    routines.Clear();
                    break;
                }
                if (!more)
                {
                    routines.Pop();
                    continue;
                }
                switch (top.Current)
                {
                    case WaitForSeconds wait:
                        resumeTime = Time.time + wait.seconds;
                        return;
                    case Coroutine other:
                        waitingFor = other;
                        return;
                    case IEnumerator nested:
                        routines.Push(nested);
                        continue;
                    default:
                        // Any other yielded value resumes the coroutine next frame after Update,
                        // including null or an instruction this stub lacks, such as
                        // WaitForEndOfFrame. In Unity, WaitForEndOfFrame and WaitForFixedUpdate
                        // resume at other points of the frame.
                        return;
                }
            }
            finished = true;
        }
    }

    /// <summary>
    /// The frame loop, which the engine runs and the host or a test drives here: FixedUpdate per
    /// elapsed fixed step, Start before a first Update, Update, coroutines, LateUpdate, then the
    /// frame's destruction. Returns false once Application.Quit() was called.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly Stopwatch clock = Stopwatch.StartNew();
        private static float fixedTime;
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal static IEnumerable<T> Live<T>() where T : Component
        {
            return gameObjects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        /// <summary>Calls the message of that name, declared with any access on the type or a base.</summary>
        internal static void Send(Component component, string message)
        {
            var key = (component.GetType(), message);
            MethodInfo method;
            if (!messages.TryGetValue(key, out method))
            {
                for (Type type = key.Item1; type != null && method == null; type = type.BaseType)
                {
                    method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                        null, Type.EmptyTypes, null);
                }
                messages[key] = method;
            }
            if (method != null)
            {
                try
                {
                    method.Invoke(component, null);
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException);
                }
            }
        }

        private static void SendToRunning(string message)
        {
            foreach (Behaviour behaviour in Live<Behaviour>())
            {
                if (behaviour.isActiveAndEnabled)
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        Send(behaviour, "Start");
                    }
                    Send(behaviour, message);
                }
            }
        }

        public static bool Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            Input.BeginFrame();

            fixedTime += deltaTime;
            // Runs as many FixedUpdate passes as fit into a long deltaTime, with no cap. Unity
            // limits the time fed to fixed steps in one frame by Time.maximumDeltaTime.
            while (fixedTime >= Time.fixedDeltaTime)
            {
                fixedTime -= Time.fixedDeltaTime;
                SendToRunning("FixedUpdate");
            }
            SendToRunning("Update");

            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(coroutine);
                }
                else if (coroutine.Ready)
                {
                    coroutine.MoveNext();
                }
            }
            coroutines.RemoveAll(c => c.finished);

            SendToRunning("LateUpdate");
            DestroyPending();
            return !Application.quitRequested;
        }

        private static void DestroyPending()
        {
            while (pendingDestroy.Count > 0)
            {
                Object[] doomed = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object obj in doomed.Where(o => !o.destroyed))
                {
                    List<Component> components = obj is GameObject go ? go.components : new List<Component> { (Component)obj };
                    foreach (Component component in components.ToArray())
                    {
                        if (component is Behaviour behaviour)
                        {
                            behaviour.Disable();
                        }
                        if (component.awakened)
                        {
                            Send(component, "OnDestroy");
                        }
                        component.destroyed = true;
                        component.gameObject.components.Remove(component);
                    }
                    if (obj is GameObject gameObject)
                    {
                        gameObject.destroyed = true;
                        gameObjects.Remove(gameObject);
                    }
                }
            }
        }
    }
}
