// Stand-in for the Unity engine: the frame loop, which is the host's part and not Unity API.
// The player and the tests call it to run frames of 1/60 s and to end everything between runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        public const float FrameTime = 1f / 60f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Repeating> invokes = new List<Repeating>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly List<Action> sceneFrameActions = new List<Action>();
        internal static string pendingScene;
        static float fixedTimeDue;

        internal sealed class Repeating
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float next, rate;
        }

        /// <summary>Every object now alive, in the order it was made.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToList(); } }

        /// <summary>The scene builders that SceneManager.LoadScene runs, by scene name.</summary>
        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        /// <summary>Runs an action at the start of every frame while the scene now being built stays loaded.</summary>
        public static void EveryFrame(Action action) { sceneFrameActions.Add(action); }

        /// <summary>Builds a registered scene at once, as the first scene of a run.</summary>
        public static void LoadNow(string name)
        {
            pendingScene = name;
            EndOfFrame();
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++) RunFrame();
        }

        public static void RunFrame()
        {
            foreach (Action action in sceneFrameActions.ToList()) action();
            RunStarts();
            float dt = FrameTime * Time.timeScale;
            Time.time += dt;
            Time.realtimeSinceStartup += FrameTime;
            Time.timeSinceLevelLoad += dt;
            fixedTimeDue += dt;
            while (Time.timeScale > 0 && fixedTimeDue >= Time.fixedDeltaTime - 1e-5f)
            {
                fixedTimeDue -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                foreach (MonoBehaviour b in Running()) Send(b, "FixedUpdate");
                Physics2D.Step(Time.fixedDeltaTime);
            }
            Time.deltaTime = dt;
            foreach (MonoBehaviour b in Running()) Send(b, "Update");
            RunInvokes();
            foreach (Coroutine c in coroutines.ToList())
                if (!c.done && Time.frameCount >= c.resumeFrame && Time.time >= c.resumeAt && Time.realtimeSinceStartup >= c.resumeAtRealtime) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (MonoBehaviour b in Running()) Send(b, "LateUpdate");
            foreach (var c in objects.ToList().SelectMany(o => o.components.OfType<Animations.PositionConstraint>().ToList()))
                if (IsLive(c)) c.Evaluate();
            Time.frameCount++;
            EndOfFrame();
            Input.NextFrame();
        }

        /// <summary>Ends everything, kept objects and time too, so that the next run starts clean.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList()) DestroyTree(go);
            destroyQueue.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingScene = null;
            sceneFrameActions.Clear();
            fixedTimeDue = 0;
            Time.Reset();
            Input.Clear();
            Physics2D.Clear();
            PlayerPrefs.Unload();
        }

        /// <summary>Sends a message such as OnApplicationPause to every active behaviour.</summary>
        public static void Broadcast(string message, params object[] args)
        {
            foreach (MonoBehaviour b in Running()) Send(b, message, args);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.ToList().SelectMany(o => o.components.ToList()).OfType<MonoBehaviour>().ToList();
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && IsLive(b)) yield return b;
        }

        static bool IsLive(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static void RunStarts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (MonoBehaviour b in Behaviours())
                {
                    if (b.awoken && !b.started && IsLive(b))
                    {
                        b.started = true;
                        any = true;
                        Send(b, "Start");
                    }
                }
            }
        }

        static void RunInvokes()
        {
            foreach (Repeating r in invokes.ToList())
            {
                while (!r.owner.destroyed && r.owner.gameObject.activeInHierarchy && Time.time >= r.next)
                {
                    Send(r.owner, r.method);
                    if (r.rate <= 0) { r.owner = null; break; }
                    r.next += r.rate;
                }
            }
            invokes.RemoveAll(r => r.owner == null);
        }

        internal static void Step(Coroutine c)
        {
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
            try
            {
                if (!c.routine.MoveNext()) { c.done = true; return; }
            }
            catch (Exception e)
            {
                c.done = true;
                Debug.LogError(e.ToString());
                return;
            }
            // Only WaitForSeconds and WaitForSecondsRealtime delay the routine. Any other yielded
            // value resumes it after Update on the next frame, including a nested routine,
            // WaitForEndOfFrame or WaitForFixedUpdate. Unity instead waits for a nested routine to
            // finish and runs the others at the end of the frame or after the physics step.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
            c.resumeAtRealtime = c.routine.Current is WaitForSecondsRealtime r ? Time.realtimeSinceStartup + r.seconds : 0;
            c.resumeFrame = Time.frameCount + 1;
        }

        /// <summary>Awake, then OnEnable, for a behaviour whose object is active in the hierarchy.</summary>
        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        internal static void Activate(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Wake(b);
            foreach (Transform child in go.transform) Activate(child.gameObject);
        }

        /// <summary>Calls a message method by name, private ones too, as the engine does.</summary>
        public static void Send(MonoBehaviour target, string name, params object[] args)
        {
            var key = (target.GetType(), name, args.Length);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = target.GetType(); t != null && method == null; t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                methods[key] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.ToString());
            }
        }

        static void EndOfFrame()
        {
            foreach (Object o in destroyQueue.ToList())
            {
                if (o is GameObject go) DestroyTree(go);
                else if (o is Component c)
                {
                    // No OnDisable or OnDestroy is sent to the removed component, unlike Unity,
                    // which calls them on a destroyed behaviour.
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            destroyQueue.Clear();
            if (pendingScene == null) return;
            string scene = pendingScene;
            pendingScene = null;
            foreach (GameObject go in objects.ToList())
                if (go.transform.parent == null && !go.kept) DestroyTree(go);
            Time.timeSinceLevelLoad = 0;
            sceneFrameActions.Clear();
            if (!scenes.TryGetValue(scene, out Action build))
                throw new InvalidOperationException("Scene '" + scene + "' is not registered");
            build();
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.transform) DestroyTree(child.gameObject);
            // Marks the object and its components destroyed without sending OnDisable or
            // OnDestroy, unlike Unity, which calls both on every destroyed behaviour.
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            go.transform.SetParent(null, false);
            objects.Remove(go);
        }
    }
}
