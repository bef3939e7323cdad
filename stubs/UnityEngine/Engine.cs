// Stand-in for the Unity engine: the frame loop, physics, input, time, sound, GUI and level loading.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
        public static HashSet<string> keys = new HashSet<string>();
        public static string click;
        public static List<string> boxes = new List<string>();
        public static List<string> sounds = new List<string>();
        public static bool quit;
        internal static HashSet<string> previousKeys = new HashSet<string>();
        internal static List<(GameObject, float)> pending = new List<(GameObject, float)>();
        internal static string nextLevel;
        static HashSet<(Rigidbody, Rigidbody)> touching = new HashSet<(Rigidbody, Rigidbody)>();

        public static void Load(string level)
        {
            foreach (var g in scene)
                g.destroyed = true;
            scene.Clear();
            pending.Clear();
            touching.Clear();
            previousKeys.Clear();
            nextLevel = null;
            Time.timeSinceLevelLoad = 0;
            levels[level]();
        }

        public static void Frame()
        {
            // Every frame lasts a fixed 0.02 s times timeScale, unlike Unity, where deltaTime is
            // the measured frame time.
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.timeSinceLevelLoad += Time.deltaTime;
            foreach (var b in Behaviours(scene))
            {
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
                Call(b, "Update");
            }
            if (Time.timeScale > 0)
                Physics();
            boxes.Clear();
            foreach (var b in Behaviours(scene))
                Call(b, "OnGUI");
            foreach (var p in pending.Where(p => p.Item2 <= Time.timeSinceLevelLoad + 0.001f).ToList())
            {
                pending.Remove(p);
                Remove(p.Item1);
            }
            if (nextLevel != null)
                Load(nextLevel);
            previousKeys = new HashSet<string>(keys);
        }

        static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> objects)
        {
            return objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Call(MonoBehaviour b, string message, params object[] args)
        {
            // GetMethod finds only public methods, so a private Start or Update is never called
            // here, unlike Unity, which calls them.
            var m = b.GetType().GetMethod(message);
            if (m != null)
                m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
        }

        static void Remove(GameObject g)
        {
            g.destroyed = true;
            scene.Remove(g);
            foreach (var child in scene.Where(c => ReferenceEquals(c.transform.parent, g.transform)).ToList())
                Remove(child);
        }

        static void Physics()
        {
            var bodies = scene.Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null).ToList();
            foreach (var r in bodies)
                r.transform.position = r.transform.position + r.velocity * Time.deltaTime;
            for (int i = 0; i < bodies.Count; i++)
                for (int j = i + 1; j < bodies.Count; j++)
                {
                    Rigidbody a = bodies[i], b = bodies[j];
                    Vector3 start = (a.last ?? a.transform.position) - (b.last ?? b.transform.position);
                    Vector3 move = a.transform.position - b.transform.position - start;
                    float s = Vector3.Dot(move, move);
                    float t = s > 0 ? Math.Clamp(-Vector3.Dot(start, move) / s, 0, 1) : 0;
                    // Two bodies touch when their paths this frame pass within 2 units of each
                    // other. There are no collider shapes and no gravity, unlike Unity, where a
                    // Rigidbody falls by default and contact comes from its colliders.
                    if (Vector3.Distance(start + move * t, new Vector3()) >= 2)
                        touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        foreach (var m in Behaviours(new[] { a.gameObject }))
                            Call(m, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
                        foreach (var m in Behaviours(new[] { b.gameObject }))
                            Call(m, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
                    }
                }
            foreach (var r in bodies)
                r.last = r.transform.position;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static float timeSinceLevelLoad;
    }

    public enum DeviceOrientation
    {
        Unknown,
        LandscapeLeft,
        LandscapeRight
    }

    public static class Input
    {
        public static DeviceOrientation deviceOrientation;
        static readonly Dictionary<string, string> buttons = new Dictionary<string, string> { { "Jump", "space" }, { "Fire1", "left ctrl" } };

        public static bool GetKey(string name)
        {
            return Engine.keys.Contains(name);
        }

        public static bool GetKeyUp(string name)
        {
            return Engine.previousKeys.Contains(name) && !Engine.keys.Contains(name);
        }

        public static bool GetKeyDown(string name)
        {
            return Engine.keys.Contains(name) && !Engine.previousKeys.Contains(name);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return GetKeyDown(buttons[buttonName]);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        internal Vector3? last;

        public void AddForce(Vector3 force)
        {
            velocity = velocity + force * Time.deltaTime;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void Play()
        {
            Engine.sounds.Add(gameObject.name);
        }

        /// <summary>
        /// The delay is ignored and the sound counts at once, unlike Unity, which starts it after
        /// the delay.
        /// </summary>
        public void Play(ulong delay)
        {
            Play();
        }

        public void PlayOneShot(AudioClip clip)
        {
            Engine.sounds.Add(clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class GUI
    {
        public static void Box(Rect position, string text)
        {
            Engine.boxes.Add(text);
        }

        /// <summary>
        /// The rectangle is ignored: the button is true only when Paso's click names this text,
        /// unlike Unity, which needs a click inside the rectangle.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            return text == Engine.click;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
        }

        public static void LoadLevel(string name)
        {
            Engine.nextLevel = name;
        }
    }
}
