// Stand-in for the Unity engine's player loop: the host's side in one class. It registers scene
// layouts in build order, loads them, runs frames, lists the loaded objects and resets everything.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public double resumeAt;
            public int resumeFrame;
        }

        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static int frameCount;
        static double time;
        internal static double realTime;
        internal static int? pendingScene;

        public static int sceneIndex { get; private set; } = -1;
        public static string sceneName => sceneIndex < 0 ? null : scenes[sceneIndex].name;
        public static bool quit;
        public static ShowResult adResult = ShowResult.Finished;
        public static event Action<string> sceneLoaded;

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void AddScene(string name, Action build) => scenes.Add((name, build));
        public static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);
        public static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name);
        public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;
        public static void Press(string buttonName) => Input.pressed.Add(buttonName);

        public static void Load(int index)
        {
            foreach (var go in objects.Where(o => !o.kept && o.transform.parent is null).ToList()) Remove(go);
            sceneIndex = index;
            scenes[index].build();
            RunAwake();
            sceneLoaded?.Invoke(sceneName);
        }

        // Runs one frame; true when a scene loaded at its end.
        public static bool Frame()
        {
            frameCount++;
            time += Time.deltaTime;
            realTime += FrameTime;
            RunAwake();
            foreach (var b in Behaviours()) if (!b.started) { b.started = true; Call(b, "Start"); }
            // FixedUpdate runs once every frame even when Time.timeScale is 0, unlike Unity, which
            // calls no FixedUpdate while time is stopped.
            foreach (var b in Behaviours()) Call(b, "FixedUpdate");
            Contacts();
            foreach (var b in Behaviours()) Call(b, "Update");
            coroutines.RemoveAll(c => c.owner.destroyed);
            foreach (var c in coroutines.ToList())
                if (frameCount >= c.resumeFrame && time >= c.resumeAt - 1e-6) Step(c);
            foreach (var go in destroyQueue.ToList()) Remove(go);
            destroyQueue.Clear();
            Input.pressed.Clear();
            if (pendingScene is not int index) return false;
            pendingScene = null;
            Load(index);
            return true;
        }

        public static void Reset()
        {
            foreach (var go in objects.Where(o => o.transform.parent is null).ToList()) Remove(go);
            coroutines.Clear();
            contacts.Clear();
            destroyQueue.Clear();
            Input.axes.Clear();
            Input.pressed.Clear();
            PlayerPrefs.DeleteAll();
            pendingScene = null;
            sceneIndex = -1;
            Time.timeScale = 1f;
            AudioListener.pause = quit = false;
            adResult = ShowResult.Finished;
        }

        // Runs a coroutine up to its next yield: a WaitForSeconds counts scaled time, anything else waits a frame.
        internal static void Step(Coroutine c)
        {
            coroutines.Remove(c);
            if (!c.routine.MoveNext()) return;
            c.resumeFrame = frameCount + 1;
            c.resumeAt = c.routine.Current is WaitForSeconds wait ? time + wait.seconds : 0;
            coroutines.Add(c);
        }

        // Sends a message to a private or public method by name, as Unity does.
        internal static void Call(MonoBehaviour behaviour, string methodName, params object[] args)
        {
            var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method is null) return;
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : args);
            }
            catch (Exception e) when (e is TargetInvocationException or ArgumentException)
            {
                // As Unity does, the error is logged and the frame goes on.
                Console.Error.WriteLine(e.InnerException ?? e);
            }
        }

        static IEnumerable<MonoBehaviour> ActiveBehaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>());

        static List<MonoBehaviour> Behaviours() => ActiveBehaviours().Where(b => b.enabled).ToList();

        static void RunAwake()
        {
            foreach (var b in ActiveBehaviours().ToList())
                if (!b.awake) { b.awake = true; Call(b, "Awake"); }
        }

        static void Remove(GameObject go)
        {
            if (go.destroyed) return;
            foreach (var child in go.transform.children.ToList()) Remove(child.gameObject);
            foreach (var b in go.components.OfType<MonoBehaviour>()) if (b.awake) Call(b, "OnDestroy");
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            go.transform.parent = null;
            objects.Remove(go);
        }

        static Rigidbody2D Body(Component c)
        {
            for (var t = c.transform; t is not null; t = t.parent)
                if (t.gameObject.GetComponent<Rigidbody2D>() is Rigidbody2D body) return body;
            return null;
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position;
            return Math.Abs(pa.x - pb.x) < (a.size.x + b.size.x) / 2 && Math.Abs(pa.y - pb.y) < (a.size.y + b.size.y) / 2;
        }

        // Box trigger contacts: a trigger on either side, a Rigidbody2D on at least one, not the same one on both.
        static void Contacts()
        {
            // Only BoxCollider2D overlaps are tested, and only trigger messages are sent. Unlike
            // Unity, solid boxes never block each other and no OnCollisionEnter2D message is sent.
            var colliders = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    BoxCollider2D a = colliders[i], b = colliders[j];
                    Rigidbody2D ra = Body(a), rb = Body(b);
                    if ((a.isTrigger || b.isTrigger) && (ra is not null || rb is not null) && !ReferenceEquals(ra, rb) && Overlap(a, b))
                        now.Add((a, b));
                }
            foreach (var (a, b) in now)
            {
                var message = contacts.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                a.gameObject.SendMessage(message, b);
                b.gameObject.SendMessage(message, a);
            }
            foreach (var (a, b) in contacts.Where(p => !now.Contains(p)))
            {
                if (!a.destroyed) a.gameObject.SendMessage("OnTriggerExit2D", b);
                if (!b.destroyed) b.gameObject.SendMessage("OnTriggerExit2D", a);
            }
            contacts = now;
        }
    }
}
