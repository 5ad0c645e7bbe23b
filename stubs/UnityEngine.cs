// Stand-in for the Unity engine (UnityEngine): not the engine, only the members that the game's
// scripts, the start in example/ and the tests call, doing what Unity does with them. Engine is
// the player loop: the build order, the live objects of the loaded scene and one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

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

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }

        public Vector3 normalized
        {
            get { float m = magnitude; return m > 0 ? this * (1 / m) : zero; }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    /// <summary>
    /// Keeps the Euler angles it was made from, in degrees.
    /// </summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler)
        {
            // Unity stores a quaternion's four components and gives back normalized Euler angles;
            // this stub keeps the angles it was given, unchanged.
            return new Quaternion { eulerAngles = euler };
        }
    }

    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Takes a GameObject and its children out of the scene at once.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Unity destroys after the current frame's updates and also destroys components; this
            // stub removes a GameObject at once and ignores anything else.
            GameObject go = obj as GameObject;
            if (go == null)
                return;
            foreach (GameObject child in Engine.objects.Where(o => o.transform.parent == go.transform).ToList())
                Destroy(child);
            Engine.objects.Remove(go);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        /// <summary>
        /// A plain field here: in Unity, setting parent keeps the world position, and moving a
        /// parent carries its children, neither of which happens in this stub.
        /// </summary>
        public Transform parent;

        /// <summary>
        /// Turns to face the point: yaw about y, and pitch about x (positive looks down).
        /// </summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.magnitude == 0)
                return;
            double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI;
            double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI;
            rotation = Quaternion.Euler(new Vector3((float)((pitch + 360) % 360), (float)((yaw + 360) % 360), 0));
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            // Unity calls Awake on a new script at once when its object is active; this stub calls
            // nothing here, as Awake runs only in LoadScene.
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // Unity throws for a tag that is not defined; this stub just returns no objects.
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return StartCoroutine((IEnumerator)method.Invoke(this, null));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal void Call(string message, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(this, args);
        }
    }

    /// <summary>
    /// A running coroutine: it goes on in a later frame once the time it waits for has passed.
    /// </summary>
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        float resumeAt;
        int resumeFrame;

        internal bool Ready
        {
            get { return !done && Engine.frameCount >= resumeFrame && Time.time >= resumeAt; }
        }

        internal void Step()
        {
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            resumeAt = Time.time + (wait != null ? wait.seconds : 0);
            resumeFrame = Engine.frameCount + 1;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>
        /// Asks for the scene: it is loaded at the end of this frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            int index = Array.IndexOf(Engine.BuildOrder, name);
            if (index < 0)
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
            else
                Engine.pendingLevel = index;
        }

        public static void LoadLevel(int index)
        {
            Engine.pendingLevel = index;
        }

        public static void Quit()
        {
            Engine.QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            // Unity opens the page; this stub prints open and the link to standard output, where
            // the tests look for it.
            Console.WriteLine("open " + url);
        }
    }

    /// <summary>
    /// Saved ints by key, kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            // Unity plays the clip; this stub prints play and the clip's name to standard output,
            // which the tests count.
            Console.WriteLine("play " + clip.name);
        }
    }

    public class AnimationClip : Object
    {
    }

    /// <summary>
    /// Nothing is drawn here, so playing a clip only says that it plays.
    /// </summary>
    public class Animation : Behaviour
    {
        public bool Play(string animation)
        {
            // Unity returns false when no such clip can be played; this stub always returns true.
            return true;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    /// <summary>
    /// The player loop. A frame has a fixed length of 1/16 s of scaled time.
    /// </summary>
    public static class Engine
    {
        public const float FrameLength = 1f / 16;
        public static string[] BuildOrder = new string[0];
        /// <summary>
        /// Creates the objects of the named scene, as its scene file would.
        /// </summary>
        public static Action<string> BuildScene;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
        internal static int pendingLevel = -1;
        internal static int frameCount;
        public static bool QuitRequested;

        public static IEnumerable<GameObject> Objects
        {
            get { return objects; }
        }

        /// <summary>
        /// Drops every object of the old scene, builds the new one and wakes its active objects.
        /// </summary>
        public static void LoadScene(int index)
        {
            objects.Clear();
            coroutines.Clear();
            touching.Clear();
            pendingLevel = -1;
            Application.loadedLevel = index;
            BuildScene(BuildOrder[index]);
            foreach (MonoBehaviour script in Scripts())
                script.Call("Awake");
        }

        /// <summary>
        /// Runs one frame, and says whether it ended by loading another scene.
        /// </summary>
        public static bool Frame()
        {
            frameCount++;
            Time.deltaTime = FrameLength * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.enabled && !script.started)
                {
                    script.started = true;
                    script.Call("Start");
                }
            }
            Physics();
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.enabled && script.started && script.gameObject.activeInHierarchy)
                    script.Call("Update");
            }
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                // Unity stops an object's coroutines when the object is deactivated; here a
                // coroutine goes on while its owner's object is still in the scene, active or not.
                if (coroutine.Ready && objects.Contains(coroutine.owner.gameObject))
                    coroutine.Step();
            }
            coroutines.RemoveAll(c => c.done);
            if (pendingLevel < 0)
                return false;
            LoadScene(pendingLevel);
            return true;
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>
        /// Moves each Rigidbody by its velocity, then tells a trigger's scripts of each collider
        /// with a Rigidbody that has come within 1 unit of it.
        /// </summary>
        static void Physics()
        {
            List<GameObject> live = objects.Where(o => o.activeInHierarchy).ToList();
            foreach (Rigidbody body in live.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
                body.transform.position += body.velocity * Time.deltaTime;
            foreach (Collider mover in live.Where(o => o.GetComponent<Rigidbody>() != null).Select(o => o.GetComponent<Collider>()).Where(c => c != null))
            {
                foreach (Collider trigger in live.Select(o => o.GetComponent<Collider>()).Where(c => c != null && c.isTrigger && c != mover))
                {
                    Tuple<Collider, Collider> pair = Tuple.Create(mover, trigger);
                    if ((mover.transform.position - trigger.transform.position).magnitude >= 1)
                        touching.Remove(pair);
                    else if (touching.Add(pair))
                        foreach (MonoBehaviour script in trigger.gameObject.components.OfType<MonoBehaviour>())
                            script.Call("OnTriggerEnter", mover);
                }
            }
        }
    }
}
