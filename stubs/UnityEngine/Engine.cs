// Stand-in for the Unity engine: the frame loop, scenes, time, input and the host's calls that drive them.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> kept = new List<GameObject>();
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<Object> doomed = new List<Object>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
        internal static string active = "";
        internal static string next;
        internal static int frame;
        internal static int loadFrame;

        public static void Register(string name, System.Action build)
        {
            scenes[name] = build;
        }

        public static void Start(string name)
        {
            foreach (GameObject g in kept.ToArray())
                Remove(g);
            Input.held.Clear();
            doomed.Clear();
            next = null;
            Load(name);
        }

        public static void Hold(KeyCode key, bool down)
        {
            if (down)
                Input.held.Add(key);
            else
                Input.held.Remove(key);
        }

        public static GameObject Prefab(GameObject original)
        {
            scene.Remove(original);
            return original;
        }

        public static void Frame()
        {
            frame++;
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
                if (!b.started)
                {
                    b.started = true;
                    b.Send("Start");
                }
            Move();
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
                b.Send("Update");
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
                b.Resume();
            foreach (Object o in doomed.ToArray())
                Remove(o);
            doomed.Clear();
            if (next != null)
            {
                string name = next;
                next = null;
                Load(name);
                int index = new List<string>(scenes.Keys).IndexOf(name);
                foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
                    b.Send("OnLevelWasLoaded", index);
            }
        }

        internal static List<GameObject> Active()
        {
            List<GameObject> all = new List<GameObject>(kept);
            all.AddRange(scene);
            return all.FindAll(g => g.activeInHierarchy);
        }

        static void Load(string name)
        {
            foreach (GameObject g in scene.ToArray())
                Remove(g);
            active = name;
            loadFrame = frame;
            scenes[name]();
        }

        static void Remove(Object o)
        {
            o.destroyed = true;
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            GameObject g = (GameObject)o;
            scene.Remove(g);
            kept.Remove(g);
            foreach (Component part in g.components)
                part.destroyed = true;
            foreach (Transform child in g.transform.children)
                Remove(child.gameObject);
        }

        static void Move()
        {
            List<GameObject> all = Active();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            foreach (GameObject g in all)
            {
                Rigidbody body = g.GetComponent<Rigidbody>();
                if (!body)
                    continue;
                Transform t = g.transform;
                Vector3 below = t.position + new Vector3(0, -t.localScale.y / 2 - 0.01f, 0);
                if (all.Exists(o => o != g && o.GetComponent<Collider>() && !o.GetComponent<Collider>().isTrigger && o.GetComponent<Collider>().Overlaps(below, Vector3.zero)))
                    body.velocity.y = System.Math.Max(body.velocity.y, 0);
                else
                    body.velocity.y -= 9.81f * Time.deltaTime;
                t.position += body.velocity * Time.deltaTime;
                Collider own = g.GetComponent<Collider>();
                foreach (GameObject o in all)
                {
                    Collider other = o.GetComponent<Collider>();
                    if (own && o != g && other && other.isTrigger && other.Overlaps(t.position, t.localScale) && now.Add((own, other)) && !touching.Contains((own, other)))
                    {
                        g.SendAll("OnTriggerEnter", other);
                        o.SendAll("OnTriggerEnter", own);
                    }
                }
            }
            touching = now;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts exactly 1/64 s in this stub, while Unity reports the measured length
        /// of the last frame.
        /// </summary>
        public static float deltaTime
        {
            get { return 1 / 64f; }
        }

        public static float time
        {
            get { return Engine.frame * deltaTime; }
        }

        public static float timeSinceLevelLoad
        {
            get { return (Engine.frame - Engine.loadFrame) * deltaTime; }
        }
    }

    public enum KeyCode
    {
        A, D, S, W, UpArrow, DownArrow, RightArrow, LeftArrow, Return, KeypadEnter, Escape, Mouse0
    }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }
    }

    public static class Debug
    {
        /// <summary>
        /// This stub prints to standard output, mixing with Command's status lines; Unity writes to
        /// its Console window and log file.
        /// </summary>
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static string persistentDataPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Wave");

        /// <summary>
        /// This stub only prints the address; Unity opens it with the system's handler.
        /// </summary>
        public static void OpenURL(string url)
        {
            System.Console.WriteLine("OpenURL " + url);
        }
    }

    public static class Screen
    {
        public static bool lockCursor;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static void LoadScene(string name)
        {
            if (Engine.scenes.ContainsKey(name))
                Engine.next = name;
            else
                Debug.Log("Scene '" + name + "' is not registered");
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.active };
        }
    }
}
