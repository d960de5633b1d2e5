// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.UI), which NuGet does not
// serve: only the members that the project's scripts and the example host call. Objects, components
// and the transform hierarchy live in plain C#, turns are about z only, and Engine.RunFrame does the
// engine's part in a frame. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// Makes a deep copy of a GameObject, with its children and their components, at the root.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)(Object)Copy((GameObject)(Object)original);
        }

        static GameObject Copy(GameObject original)
        {
            GameObject copy = new GameObject(original.name);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.localEulerAngles = original.transform.localEulerAngles;
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    copy.Add((Component)component.MemberwiseClone());
                }
            }
            foreach (Transform child in original.transform)
            {
                Copy(child.gameObject).transform.Attach(copy.transform);
            }
            return copy;
        }

        /// <summary>
        /// Destroys at once a GameObject with its components and children, or one component.
        /// Destroying an object twice does nothing.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                gameObject.transform.Attach(null);
                foreach (Component component in gameObject.components)
                {
                    component.destroyed = true;
                }
                foreach (Transform child in gameObject.transform)
                {
                    Destroy(child.gameObject);
                }
            }
            else
            {
                ((Component)obj).gameObject.components.Remove((Component)obj);
            }
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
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

        public override string ToString()
        {
            return this.name + " (" + this.GetType().FullName + ")";
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            this.transform = this.Add(new Transform());
        }

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            return this.Add(new T());
        }

        public T GetComponent<T>()
        {
            foreach (Component component in this.components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        internal T Add<T>(T component) where T : Component
        {
            component.gameObject = this;
            this.components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                behaviour.started = false;
                MonoBehaviour.live.Add(behaviour);
            }
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public override string name
        {
            get { return this.gameObject.name; }
            set { this.gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        internal bool started;
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition = Vector3.zero;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles = Vector3.zero;

        public Transform parent { get; private set; }

        public int childCount
        {
            get { return this.children.Count; }
        }

        public Vector3 position
        {
            get { return this.parent == null ? this.localPosition : this.parent.TransformPoint(this.localPosition); }
            set { this.localPosition = this.parent == null ? value : this.parent.InverseTransformPoint(value); }
        }

        public Transform GetChild(int index)
        {
            return this.children[index];
        }

        /// <summary>
        /// Finds a descendant by a path of child names such as "a/b/c", or returns null.
        /// </summary>
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
            {
                found = found == null ? null : found.children.Find(child => child.name == part);
            }
            return found;
        }

        /// <summary>
        /// Moves the transform under a new parent, keeping its world position.
        /// </summary>
        public void SetParent(Transform parent)
        {
            Vector3 world = this.position;
            this.Attach(parent);
            this.position = world;
        }

        /// <summary>
        /// Turns the transform by angle degrees about the z axis through point; the stand-in turns
        /// about z only, whatever axis is given.
        /// </summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            this.position = point + Turn(this.position - point, angle);
            this.localEulerAngles.z += angle;
        }

        public IEnumerator GetEnumerator()
        {
            return this.children.ToArray().GetEnumerator();
        }

        internal void Attach(Transform parent)
        {
            if (this.parent != null)
            {
                this.parent.children.Remove(this);
            }
            this.parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }

        Vector3 TransformPoint(Vector3 local)
        {
            Vector3 scaled = new Vector3(local.x * this.localScale.x, local.y * this.localScale.y, local.z * this.localScale.z);
            Vector3 p = Turn(scaled, this.localEulerAngles.z) + this.localPosition;
            return this.parent == null ? p : this.parent.TransformPoint(p);
        }

        Vector3 InverseTransformPoint(Vector3 world)
        {
            Vector3 p = Turn((this.parent == null ? world : this.parent.InverseTransformPoint(world)) - this.localPosition, -this.localEulerAngles.z);
            return new Vector3(p.x / this.localScale.x, p.y / this.localScale.y, p.z / this.localScale.z);
        }

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double radians = degrees * Math.PI / 180;
            float cos = (float)Math.Cos(radians);
            float sin = (float)Math.Sin(radians);
            return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        public static Vector3 forward
        {
            get { return new Vector3(0, 0, 1); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// An int from min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// The engine's part in a frame, which the host calls once a frame.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// Calls Start on each live behaviour that has not started, then Update on every live
        /// behaviour, with Time.deltaTime set to deltaTime. Behaviours added during the frame wait for
        /// the next one, and an exception is logged as Unity logs it.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            MonoBehaviour.live.RemoveAll(behaviour => behaviour == null);
            MonoBehaviour[] behaviours = MonoBehaviour.live.ToArray();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour != null && !behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour != null)
                {
                    Call(behaviour, "Update");
                }
            }
        }

        static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}
