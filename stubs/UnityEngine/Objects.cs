// Stand-in for UnityEngine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform): the members the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a null reference converts to false here; in Unity, a destroyed object also converts
        /// to false.
        /// </summary>
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }

        /// <summary>
        /// The cast to GameObject makes a component argument throw here, whereas Unity keeps that
        /// component's whole GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object o) { Engine.kept.Add((GameObject)o); }

        // Copies the object with its children and components; fields that point into the copied hierarchy point at the copy.
        public static Object Instantiate(Object original)
        {
            var map = new Dictionary<object, object>();
            // Only a GameObject can be copied, and the copy keeps the original's name, whereas
            // Unity also copies components and assets and adds "(Clone)" to the name.
            var copy = Copy((GameObject)original, map);
            foreach (var o in map.Values)
                for (var t = o.GetType(); t != null; t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var v = f.GetValue(o);
                        if (v != null && map.ContainsKey(v)) f.SetValue(o, map[v]);
                    }
            copy.transform.parentT = null;
            Engine.roots.Add(copy);
            Engine.Awaken(copy);
            return copy;
        }

        static GameObject Copy(GameObject src, Dictionary<object, object> map)
        {
            var go = (GameObject)src.MemberwiseClone();
            map[src] = go;
            go.components = src.components.Select(c =>
            {
                var copy = (Component)c.MemberwiseClone();
                copy.awoken = copy.started = false;
                return (Component)(map[c] = copy);
            }).ToList();
            go.transform.children = src.transform.children.Select(t => Copy(t.gameObject, map).transform).ToList();
            return go;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public GameObject()
        {
            name = "New Game Object";
            components.Add(new Transform { gameObject = this });
            Engine.roots.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent != null ? transform.parent.gameObject.activeInHierarchy : Engine.roots.Contains(this)); }
        }
        public Transform transform { get { return (Transform)components[0]; } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Engine.Awaken(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.Awaken(this);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public void SendMessage(string method, object value)
        {
            foreach (var c in components.OfType<MonoBehaviour>().ToList()) Engine.Send(c, method, value);
        }

        // An active object by name, or by a parent/child path.
        public static GameObject Find(string path)
        {
            return Engine.All().FirstOrDefault(g => Match(g.transform, path));
        }

        static bool Match(Transform t, string path)
        {
            int i = path.LastIndexOf('/');
            return t != null && t.name == path.Substring(i + 1) && (i < 0 || Match(t.parent, path.Substring(0, i)));
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public Collider collider { get { return gameObject.collider; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    // Positions follow the parents' offset and scale; rotation is kept, not applied.
    public class Transform : Component
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition, localEulerAngles, localScale = Vector3.one;

        public Transform parent
        {
            get { return parentT; }
            set
            {
                var world = position;
                if (parentT != null) parentT.children.Remove(this); else Engine.roots.Remove(gameObject);
                parentT = value;
                if (value != null) value.children.Add(this); else Engine.roots.Add(gameObject);
                position = world;
            }
        }

        public Vector3 lossyScale
        {
            get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.position + Vector3.Scale(parentT.lossyScale, localPosition); }
            set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 d = point - position, s = lossyScale;
            return new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
        }

        public void Rotate(float x, float y, float z) { localEulerAngles += new Vector3(x, y, z); }
        public void Rotate(Vector3 angles) { localEulerAngles += angles; }
        /// <summary>
        /// Matches only a direct child by exact name; Unity's Transform.Find also follows a
        /// slash-separated path.
        /// </summary>
        public Transform Find(string name) { return children.FirstOrDefault(c => c.name == name); }
    }
}
