// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members that the
// game's scripts call, plus Engine, which plays the engine's own running (loading a scene, frames).
// There is no renderer, physics or audio device: a transform holds a world position only, a
// prefab is kept inactive out of the scene and its copies are made active.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original)
        {
            // The copy is always active and its children are not copied; in Unity a clone keeps
            // the original's active state and child hierarchy.
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = original.transform.position;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                Component clone = (Component)component.MemberwiseClone();
                if (clone is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
                copy.Attach(clone);
            }
            return copy;
        }

        // There is one scene here and nothing unloads it.
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(this, null);

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            Call("OnEnable");
        }

        /// <summary>
        /// These routines run in Engine whatever happens to the behaviour, so deactivating its
        /// object does not stop them; Unity stops a behaviour's coroutines when its GameObject is
        /// deactivated.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour behaviour) behaviour.Enable();
        }

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            // Deactivation calls no OnDisable here, unlike Unity.
            if (!wasActive && activeInHierarchy) Activate(this);
        }

        static void Activate(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList()) behaviour.Enable();
            foreach (Transform child in go.transform.children.ToList()) Activate(child.gameObject);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() =>
            components.OfType<T>().Concat(transform.children.Where(c => c.gameObject.activeInHierarchy)
                .SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();

        /// <summary>Calls the method of that name on each component; one with no parameter ignores the value.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToList())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // With no method of that name nothing happens; Unity's default logs an error for a
                // message that has no receiver.
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 eulerAngles;
        public Transform parent { get; private set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// A child's position does not follow its parent here, since each transform keeps its own
        /// world position; in Unity moving a parent moves its children.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        /// <summary>Moves along its own axes, rotated by eulerAngles as the engine does: z, then x, then y.</summary>
        public void Translate(Vector3 translation)
        {
            Vector3 r = eulerAngles * (MathF.PI / 180);
            float x1 = translation.x * MathF.Cos(r.z) - translation.y * MathF.Sin(r.z);
            float y1 = translation.x * MathF.Sin(r.z) + translation.y * MathF.Cos(r.z);
            float y2 = y1 * MathF.Cos(r.x) - translation.z * MathF.Sin(r.x);
            float z2 = y1 * MathF.Sin(r.x) + translation.z * MathF.Cos(r.x);
            position += new Vector3(x1 * MathF.Cos(r.y) + z2 * MathF.Sin(r.y), y2, z2 * MathF.Cos(r.y) - x1 * MathF.Sin(r.y));
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime;
    }

    public abstract class StateMachineBehaviour
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class Animator : Component
    {
        readonly List<(string name, float length, StateMachineBehaviour[] behaviours)> states = new List<(string, float, StateMachineBehaviour[])>();
        (string name, float length, StateMachineBehaviour[] behaviours) current;
        float timeInState;

        /// <summary>Stand-in: the name of the state it is in.</summary>
        public string currentState => current.name;

        /// <summary>Stand-in for the controller asset: a state, its clip's length and its behaviours; the first is the default.</summary>
        public void AddState(string stateName, float clipLength, params StateMachineBehaviour[] behaviours) =>
            states.Add((stateName, clipLength, behaviours));

        public void Play(string stateName)
        {
            current = states.Find(s => s.name == stateName);
            timeInState = 0;
            foreach (StateMachineBehaviour behaviour in current.behaviours) behaviour.OnStateEnter(this, default, 0);
        }

        internal void Step()
        {
            if (current.name == null && states.Count > 0) Play(states[0].name);
            if (current.name == null) return;
            timeInState += Time.deltaTime;
            AnimatorStateInfo info = new AnimatorStateInfo { normalizedTime = timeInState / current.length };
            foreach (StateMachineBehaviour behaviour in current.behaviours) behaviour.OnStateUpdate(this, info, 0);
        }
    }

    public class Collider : Component { }

    public class Camera : Component
    {
        public float orthographicSize = 5;
    }

    // No audio device here: a source only keeps its clip, volume and whether it plays.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) { }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public abstract class PropertyAttribute : Attribute { }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability { get; set; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// The values live only in this static dictionary for the process, so nothing is saved to
        /// disk as Unity does; tests share them across scenes because NewScene does not clear them.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Stand-in for the engine's own running, which has no public API.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(IEnumerator routine, float wait)> routines = new List<(IEnumerator, float)>();

        /// <summary>Unloads every object and coroutine, as loading a new scene does.</summary>
        public static void NewScene()
        {
            objects.Clear();
            routines.Clear();
        }

        internal static void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add((routine, Wait(routine)));
        }

        static float Wait(IEnumerator routine) => routine.Current is WaitForSeconds w ? w.seconds : 0;

        /// <summary>One frame: Start once, Update, coroutines, animators, then LateUpdate on every active object.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<Component> live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();
            List<MonoBehaviour> behaviours = live.OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            behaviours.ForEach(b => b.Call("Update"));
            foreach (var (routine, wait) in routines.ToList())
            {
                int index = routines.FindIndex(r => r.routine == routine);
                if (wait - deltaTime > 0) routines[index] = (routine, wait - deltaTime);
                else if (routine.MoveNext()) routines[index] = (routine, Wait(routine));
                else routines.RemoveAt(index);
            }
            live.OfType<Animator>().ToList().ForEach(a => a.Step());
            behaviours.ForEach(b => b.Call("LateUpdate"));
        }
    }
}
