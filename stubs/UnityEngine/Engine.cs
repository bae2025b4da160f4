// Stand-in for the Unity engine: the frame loop (Engine is the stand-in's own entry for the host and
// the tests), Time on a simulated clock, Input, coroutines and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static float FrameStep = 1f / 60f;
        public static int FrameCount { get; private set; }
        /// <summary>Raised each frame after Update and the coroutines, before LateUpdate.</summary>
        public static event Action OnFrame;
        /// <summary>Raised by Reset, for the other stand-ins to clear their state.</summary>
        public static event Action OnReset;
        /// <summary>Exceptions thrown by game code inside engine callbacks (Unity logs them and goes on).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        static bool tapPending;
        internal static string pendingScene;

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Console.Error.WriteLine("Exception: " + e);
        }

        public static void Tap() => tapPending = true;

        public static void Step()
        {
            FrameCount++;
            // Each frame lasts exactly FrameStep on both clocks, where Unity measures the real
            // frame time.
            Time.Advance(FrameStep);
            Input.tapThisFrame = tapPending;
            tapPending = false;
            var snap = World.behaviours.ToArray();
            foreach (var mb in snap)
                if (mb && mb.isActiveAndEnabled && !mb.started)
                {
                    mb.started = true;
                    if (World.CallMessage(mb, "Start", null, false) is IEnumerator e) mb.StartCoroutine(e);
                }
            foreach (var mb in snap) if (mb && mb.started && mb.isActiveAndEnabled) World.CallMessage(mb, "Update", null, false);
            RunCoroutines(false);
            OnFrame?.Invoke();
            foreach (var mb in snap) if (mb && mb.started && mb.isActiveAndEnabled) World.CallMessage(mb, "LateUpdate", null, false);
            RunCoroutines(true);
            World.FlushDestroys();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                foreach (var g in World.Live().Where(g => g.transform.parent == null && !g.keepOnLoad)) World.DestroyNow(g);
                SceneManager.Loaded(scene);
            }
            Input.tapThisFrame = false;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var mb in World.behaviours.ToArray())
                foreach (var co in mb.coroutines.ToArray())
                    if (mb && !co.done && co.Ready(endOfFrame)) co.Advance();
        }

        public static void Steps(int n) { for (int i = 0; i < n; i++) Step(); }
        public static void Run(float seconds)
        {
            float end = Time.realtimeSinceStartup + seconds - FrameStep / 2;
            while (Time.realtimeSinceStartup < end) Step();
        }

        public static void Reset()
        {
            World.Clear();
            SceneManager.ResetState();
            Resources.ClearCache();
            PlayerPrefs.Forget();
            Time.ResetClock();
            Input.tapThisFrame = tapPending = false;
            pendingScene = null;
            FrameCount = 0;
            Exceptions.Clear();
            OnReset?.Invoke();
        }
    }

    public static partial class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        internal static void Advance(float step)
        {
            unscaledDeltaTime = step; deltaTime = step * timeScale;
            time += deltaTime; realtimeSinceStartup += step;
        }
        internal static void ResetClock() { timeScale = 1; deltaTime = unscaledDeltaTime = time = realtimeSinceStartup = 0; }
    }

    public partial struct Touch
    {
        public Vector2 position;
    }

    public static partial class Input
    {
        internal static bool tapThisFrame;
        /// <summary>
        /// Always the screen centre; Unity's value follows the pointer.
        /// </summary>
        public static Vector3 mousePosition { get; } = new Vector3(Screen.width / 2f, Screen.height / 2f);
        public static bool GetMouseButtonDown(int button) => button == 0 && tapThisFrame;
        public static int touchCount => tapThisFrame ? 1 : 0;
        /// <summary>
        /// Any index gives the one central touch; Unity throws for an index at or past touchCount.
        /// </summary>
        public static Touch GetTouch(int index) => new Touch { position = mousePosition };
    }

    public static partial class Screen
    {
        /// <summary>
        /// A fixed portrait size; Unity reports the device's real resolution.
        /// </summary>
        public static int width { get; } = 1080;
        public static int height { get; } = 1920;
    }

    public class YieldInstruction { }
    public partial class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public partial class WaitForSecondsRealtime : YieldInstruction
    {
        internal float seconds;
        public WaitForSecondsRealtime(float time) { seconds = time; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed partial class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly IEnumerator Root;
        internal bool done;
        object waitFor;
        float resumeAt;
        int frameYielded;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner; Root = routine;
            if (routine != null) stack.Push(routine); else done = true;
        }

        internal bool Ready(bool endOfFrame)
        {
            switch (waitFor)
            {
                case WaitForEndOfFrame _: return endOfFrame;
                case Coroutine c: return c.done && !endOfFrame;
                case WaitForSeconds _: return !endOfFrame && Time.time >= resumeAt && Engine.FrameCount > frameYielded;
                case WaitForSecondsRealtime _: return !endOfFrame && Time.realtimeSinceStartup >= resumeAt && Engine.FrameCount > frameYielded;
                default: return !endOfFrame && Engine.FrameCount > frameYielded;
            }
        }

        internal void Advance()
        {
            while (!done)
            {
                var top = stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Engine.Report(e); moved = false; stack.Clear(); }
                if (done) return;
                if (!moved)
                {
                    if (stack.Count > 0) stack.Pop();
                    if (stack.Count == 0) { done = true; owner.coroutines.Remove(this); return; }
                    continue;
                }
                var cur = top.Current;
                if (cur is IEnumerator nested) { stack.Push(nested); continue; }
                waitFor = cur;
                frameYielded = Engine.FrameCount;
                if (cur is WaitForSeconds ws) resumeAt = Time.time + ws.seconds;
                if (cur is WaitForSecondsRealtime wr) resumeAt = Time.realtimeSinceStartup + wr.seconds;
                return;
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public partial struct Scene
    {
        public string name { get; internal set; }
    }

    public static partial class SceneManager
    {
        static Scene active = new Scene { name = "" };
        public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// Any name is accepted, whereas Unity logs an error for a scene that is not in the build
        /// settings.
        /// </summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
        internal static void Loaded(string sceneName)
        {
            active = new Scene { name = sceneName };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
        internal static void ResetState() { sceneLoaded = null; active = new Scene { name = "" }; }
    }
}
