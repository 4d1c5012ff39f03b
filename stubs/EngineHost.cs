// Stand-in for the Unity engine's player loop, and the host's side of it: runs frames, presses keys,
// tilts the device and resets the engine between runs. Awake, Start, Update, FixedUpdate and
// OnDestroy are found by name whatever their access, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal sealed class Timer
        {
            internal MonoBehaviour owner;
            internal MethodInfo method;
            internal double next;
            internal float rate;
        }

        internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
        internal static readonly List<GameObject> pendingDestroy = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Timer> timers = new List<Timer>();
        static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static HashSet<KeyCode> keysNext = new HashSet<KeyCode>();
        internal static double clock;
        internal static int frame;
        internal static int? pendingScene;
        internal static AsyncOperation pendingAsync;
        internal static int activeScene;

        /// <summary>
        /// Seconds that one frame lasts before the time scale.
        /// </summary>
        public static float frameLength = 1f / 60f;

        /// <summary>
        /// Called with the build index after each scene load, for the host to build that scene.
        /// </summary>
        public static Action<int> sceneLoaded;

        public static bool quitRequested { get; internal set; }

        public static void Reset()
        {
            foreach (GameObject o in sceneObjects)
            {
                o.destroyed = true;
            }
            sceneObjects.Clear();
            pendingDestroy.Clear();
            coroutines.Clear();
            timers.Clear();
            keysDown.Clear();
            keysNext.Clear();
            clock = 0;
            frame = 0;
            pendingScene = null;
            pendingAsync = null;
            activeScene = 0;
            frameLength = 1f / 60f;
            sceneLoaded = null;
            quitRequested = false;
            Time.timeScale = 1;
            Input.acceleration = Vector3.zero;
            Random.generator = new System.Random(0);
            PlayerPrefs.DeleteAll();
            RewardBasedVideoAd.instance = null;
            InterstitialAd.shownCount = 0;
        }

        /// <summary>
        /// Takes the object and its children out of the scene, as a prefab: it is neither updated
        /// nor found, while its copies are.
        /// </summary>
        public static T Prefab<T>(T original) where T : Object
        {
            foreach (GameObject o in (original as GameObject ?? ((Component)(Object)original).gameObject).transform.Hierarchy())
            {
                o.isPrefab = true;
                sceneObjects.Remove(o);
            }
            return original;
        }

        /// <summary>
        /// The key reads as pressed during the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            keysNext.Add(key);
        }

        public static void SetTilt(Vector3 acceleration)
        {
            Input.acceleration = acceleration;
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                RunFrame();
            }
        }

        public static void RunSeconds(float seconds)
        {
            RunFrames((int)Math.Ceiling(seconds / frameLength - 0.001));
        }

        static void RunFrame()
        {
            keysDown = keysNext;
            keysNext = new HashSet<KeyCode>();
            clock += Time.deltaTime;
            frame++;
            if (Time.timeScale > 0)
            {
                foreach (Component c in Live())
                {
                    Begin(c);
                    // Here FixedUpdate runs once per frame with that frame's deltaTime, unlike
                    // Unity, which calls it zero or more times per frame at its fixed timestep.
                    Send(c, "FixedUpdate");
                }
                foreach (Rigidbody body in Live().OfType<Rigidbody>())
                {
                    // Bodies only move by their velocity here, with no gravity and no collisions,
                    // unlike Unity's physics, which applies both.
                    body.position += body.velocity * Time.deltaTime;
                }
            }
            foreach (Component c in Live())
            {
                Begin(c);
                Send(c, "Update");
            }
            foreach (Coroutine routine in coroutines.ToArray())
            {
                if (!Alive(routine.owner))
                {
                    coroutines.Remove(routine);
                }
                else if (frame >= routine.resumeFrame && clock + 1e-6 >= routine.resumeAt)
                {
                    Step(routine);
                }
            }
            foreach (Timer timer in timers.ToArray())
            {
                while (timers.Contains(timer) && timer.owner.gameObject.activeInHierarchy && clock + 1e-6 >= timer.next)
                {
                    Call(timer.owner, timer.method, null);
                    timer.next += timer.rate;
                    if (timer.rate <= 0)
                    {
                        timers.Remove(timer);
                    }
                }
            }
            EndFrame();
        }

        static void EndFrame()
        {
            foreach (GameObject o in pendingDestroy.ToArray())
            {
                foreach (GameObject part in o.transform.Hierarchy())
                {
                    Remove(part);
                }
            }
            pendingDestroy.Clear();
            if (pendingAsync != null)
            {
                if (pendingAsync.progress < 0.9f)
                {
                    // Here progress rises by a fixed 0.3 per frame to 0.9, and the scene switches
                    // in the next frame, whereas in Unity progress follows the actual load.
                    pendingAsync.progress = Math.Min(0.9f, pendingAsync.progress + 0.3f);
                }
                else if (pendingScene == null)
                {
                    pendingScene = ((SceneLoad)pendingAsync).sceneBuildIndex;
                }
            }
            if (pendingScene != null)
            {
                int index = pendingScene.Value;
                pendingScene = null;
                foreach (GameObject o in sceneObjects.Where(o => !Roots(o).Any(p => p.keptOnLoad)).ToArray())
                {
                    Remove(o);
                }
                activeScene = index;
                if (pendingAsync != null)
                {
                    pendingAsync.progress = 1;
                    pendingAsync.isDone = true;
                    pendingAsync = null;
                }
                sceneLoaded?.Invoke(index);
            }
            timers.RemoveAll(t => t.owner.gameObject.destroyed);
        }

        /// <summary>
        /// Takes the object out of the scene once; each of its components that has awoken gets OnDestroy.
        /// </summary>
        static void Remove(GameObject o)
        {
            if (!o.destroyed)
            {
                foreach (Component c in o.components.Where(c => c.awoken).ToArray())
                {
                    MethodInfo method = FindMethod(c.GetType(), "OnDestroy", null);
                    if (method != null)
                    {
                        Call(c, method, null);
                    }
                }
                o.destroyed = true;
                sceneObjects.Remove(o);
            }
        }

        /// <summary>
        /// The object and its parents.
        /// </summary>
        static IEnumerable<GameObject> Roots(GameObject o)
        {
            for (Transform t = o.transform; t != null; t = t.parent)
            {
                yield return t.gameObject;
            }
        }

        internal sealed class SceneLoad : AsyncOperation
        {
            internal int sceneBuildIndex;
        }

        internal static AsyncOperation LoadAsync(int sceneBuildIndex)
        {
            pendingAsync = new SceneLoad { sceneBuildIndex = sceneBuildIndex };
            return pendingAsync;
        }

        static Component[] Live()
        {
            return sceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToArray();
        }

        static bool Alive(Component c)
        {
            return !c.gameObject.destroyed && c.gameObject.activeInHierarchy;
        }

        static void Begin(Component c)
        {
            if (!c.started && Alive(c))
            {
                c.started = true;
                Send(c, "Start");
            }
        }

        /// <summary>
        /// Awakes each component of the object and its children that is now active and not yet awake.
        /// </summary>
        internal static void Wake(GameObject o)
        {
            foreach (Component c in o.transform.Hierarchy().Where(p => p.activeInHierarchy).SelectMany(p => p.components).ToArray())
            {
                if (!c.awoken)
                {
                    c.awoken = true;
                    Send(c, "Awake");
                }
            }
        }

        static void Send(Component c, string methodName)
        {
            if (Alive(c))
            {
                MethodInfo method = FindMethod(c.GetType(), methodName, null);
                if (method != null)
                {
                    Call(c, method, null);
                }
            }
        }

        /// <summary>
        /// The instance method of that name that takes nothing, or one argument of the given type;
        /// found once for each type, as the loop asks for it on every frame.
        /// </summary>
        internal static MethodInfo FindMethod(Type type, string methodName, Type argument)
        {
            if (!methods.TryGetValue((type, methodName, argument), out MethodInfo found))
            {
                for (Type owner = type; found == null && owner != null && owner != typeof(Component); owner = owner.BaseType)
                {
                    found = owner.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(method =>
                    {
                        ParameterInfo[] parameters = method.GetParameters();
                        return method.Name == methodName && (parameters.Length == 0 || argument != null && parameters.Length == 1 && parameters[0].ParameterType.IsAssignableFrom(argument));
                    });
                }
                methods[(type, methodName, argument)] = found;
            }
            return found;
        }

        internal static void Call(object target, MethodInfo method, object[] arguments)
        {
            method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        /// <summary>
        /// Runs the coroutine to its next yield: null or a wait of 0 resumes next frame, a wait of s
        /// seconds once s seconds of scaled time have passed.
        /// </summary>
        static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.resumeFrame = frame + 1;
            coroutine.resumeAt = coroutine.routine.Current is WaitForSeconds wait ? clock + wait.seconds : 0;
        }
    }
}
