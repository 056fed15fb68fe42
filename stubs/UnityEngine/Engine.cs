// Stand-in for the Unity player: levels, assets, the scene's objects and the frame loop that sends the scripts their messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
        public static Dictionary<string, Object> assets = new Dictionary<string, Object>();
        public static List<GameObject> roots = new List<GameObject>();
        internal static HashSet<GameObject> kept = new HashSet<GameObject>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Every active object of the scene, parents first.
        public static IEnumerable<GameObject> All()
        {
            return roots.ToList().SelectMany(Tree);
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            if (!go.activeSelf) return Enumerable.Empty<GameObject>();
            return new[] { go }.Concat(go.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var behaviours = All().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours.Where(Live).Where(b => !b.started).ToList())
            {
                b.started = true;
                Send(b, "Start", null);
            }
            foreach (var b in behaviours) if (Live(b) && b.started) Send(b, "Update", null);
            Triggers();
            foreach (var b in behaviours) if (Live(b) && b.started) Send(b, "LateUpdate", null);
            Input.Clear();
            if (Application.pending != null) Load();
        }

        static bool Live(MonoBehaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }

        // OnTriggerEnter to both sides of each pair of colliders, one a trigger, whose boxes began to overlap.
        static void Triggers()
        {
            var colliders = All().Select(g => g.collider).Where(c => c != null).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Unlike Unity, no Rigidbody is needed for a trigger pair, and only
                    // OnTriggerEnter is sent; OnTriggerStay and OnTriggerExit never arrive.
                    if (!(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
                    a.gameObject.SendMessage("OnTriggerEnter", b);
                    b.gameObject.SendMessage("OnTriggerEnter", a);
                }
            touching = now;
        }

        static void Load()
        {
            string level = Application.pending;
            Application.pending = null;
            roots.RemoveAll(g => !kept.Contains(g));
            touching.Clear();
            Application.loadedLevelName = level;
            levels[level]();
            // OnLevelWasLoaded is sent the level's name here, where Unity passes its build index.
            foreach (var go in kept.ToList()) go.SendMessage("OnLevelWasLoaded", level);
        }

        // Awake for each component that is now active in the hierarchy and has not had it.
        internal static void Awaken(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (var g in Tree(go).ToList())
                foreach (var c in g.components.OfType<MonoBehaviour>().ToList())
                    if (!c.awoken && g.activeInHierarchy)
                    {
                        c.awoken = true;
                        Send(c, "Awake", null);
                    }
        }

        // A Unity message: the behaviour's own method of that name, often private; an exception is printed and play goes on.
        internal static void Send(Component c, string name, object arg)
        {
            var key = (c.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }
    }
}
