// Stands in for DOTween (DG.Tweening): a small tween engine stepped by the engine stand-in's frames,
// with only the members the game calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public enum Ease { Linear, OutQuad, OutBack, Flash }
    public enum LoopType { Yoyo }
    public enum RotateMode { Fast }

    public abstract class Tween
    {
        public TweenCallback onComplete, onUpdate, onStepComplete;
        internal object id;
        internal UnityEngine.Object target;
        internal Ease ease = Ease.OutQuad; // DOTween's default ease
        internal float overshoot, duration, elapsed;
        internal int loops = 1, leg;
        internal bool unscaled, paused, started, done;
        internal Action start;
        internal Action<float> set; // takes the eased progress, 0 at the start value, 1 at the end value

        internal float Eased(float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.OutBack: t -= 1; return t * t * ((overshoot + 1) * t + overshoot) + 1;
                case Ease.Flash: // overshoot flashes between start and end: odd ends on end, even on start
                    float s = t * MathF.Max(1, MathF.Round(overshoot)), k = MathF.Floor(s);
                    return k % 2 == 0 ? s - k : 1 - (s - k);
                default: return t * (2 - t);
            }
        }

        internal void Begin()
        {
            if (!started) { started = true; start?.Invoke(); }
        }

        // One frame: advance the clock, set the value, end legs (odd yoyo legs run backwards).
        internal void Step()
        {
            Begin();
            elapsed += unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
            while (!done && !paused)
            {
                bool end = elapsed >= duration - 1e-5f;
                float p = end ? 1 : elapsed / duration;
                set(Eased(leg % 2 == 1 ? 1 - p : p));
                onUpdate?.Invoke();
                if (!end || done) return;
                leg++;
                onStepComplete?.Invoke();
                if (done) return;
                if (loops >= 0 && leg >= Math.Max(loops, 1))
                {
                    done = true;
                    onComplete?.Invoke();
                    return;
                }
                elapsed = MathF.Max(0, elapsed - duration); // the rest goes to the next leg
                if (duration <= 0 || elapsed < duration - 1e-5f) return;
            }
        }
    }

    public class Tweener : Tween { }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        static DOTween()
        {
            Engine.OnFrame += () =>
            {
                foreach (var t in tweens.ToArray())
                {
                    if (t.target is not null && t.target == null) t.done = true; // its object was destroyed
                    if (!t.done && !t.paused) t.Step();
                }
                tweens.RemoveAll(t => t.done);
            };
            Engine.OnReset += tweens.Clear;
        }

        internal static Tweener Make(float duration, Action start, Action<float> set, UnityEngine.Object target = null)
        {
            var t = new Tweener { duration = duration, start = start, set = set, target = target };
            tweens.Add(t);
            return t;
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            float a = 0;
            return Make(duration, () => a = getter(), p => setter(a * (1 - p) + endValue * p));
        }

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
            => Make(duration, null, p => setter(startValue * (1 - p) + endValue * p));

        /// <summary>
        /// Real DOTween.Kill matches a tween's target as well as its id and returns how many tweens
        /// it killed; this stub matches only ids and returns nothing.
        /// </summary>
        public static void Kill(object id)
        {
            foreach (var t in tweens) if (Equals(t.id, id)) t.done = true;
        }
    }

    public static class TweenSettingsExtensions
    {
        // overshoot: OutBack's overshoot (default 1.70158), or Flash's number of flashes (default 1)
        public static T SetEase<T>(this T t, Ease ease, float? overshoot = null) where T : Tween
        {
            t.ease = ease;
            t.overshoot = overshoot ?? (ease == Ease.Flash ? 1 : 1.70158f);
            return t;
        }

        /// <summary>
        /// loopType is ignored and every loop alternates direction as Yoyo does; this stub declares
        /// only Yoyo, while real DOTween also has Restart and Incremental.
        /// </summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; return t; }

        // A finished tween is never replayed here, so keeping it alive would change nothing.
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween => t;

        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
    }

    public static class TweenExtensions
    {
        /// <summary>
        /// The complete argument is ignored: real DOTween's Kill(true) first jumps the tween to its
        /// end and fires its callbacks, but here the tween simply stops without onComplete.
        /// </summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t != null) t.done = true;
        }

        public static void Pause(this Tween t)
        {
            if (t != null) t.paused = true;
        }
    }

    public static class ShortcutExtensions
    {
        static Tweener V(Transform t, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end, float d)
        {
            Vector3 a = default, b = default;
            return DOTween.Make(d, () => { a = get(); b = end(a); }, p => set(a * (1 - p) + b * p), t);
        }

        static Tweener F(Transform t, DOGetter<float> get, DOSetter<float> set, float end, float d)
        {
            var w = DOTween.To(get, set, end, d);
            w.target = t;
            return w;
        }

        // RotateMode.Fast: each axis turns the short way, at most 180 degrees.
        static Vector3 Fast(Vector3 a, Vector3 e) => a + new Vector3(Turn(a.x, e.x), Turn(a.y, e.y), Turn(a.z, e.z));
        static float Turn(float a, float b) => ((b - a) % 360 + 540) % 360 - 180;

        public static Tweener DOScale(this Transform t, Vector3 end, float d) => V(t, () => t.localScale, v => t.localScale = v, a => end, d);
        public static Tweener DOScale(this Transform t, float end, float d) => t.DOScale(new Vector3(end, end, end), d);
        public static Tweener DOMove(this Transform t, Vector3 end, float d) => V(t, () => t.position, v => t.position = v, a => end, d);
        public static Tweener DORotate(this Transform t, Vector3 end, float d, RotateMode mode = RotateMode.Fast)
            => V(t, () => t.eulerAngles, v => t.eulerAngles = v, a => Fast(a, end), d);
        public static Tweener DOLocalRotate(this Transform t, Vector3 end, float d, RotateMode mode = RotateMode.Fast)
            => V(t, () => t.localEulerAngles, v => t.localEulerAngles = v, a => Fast(a, end), d);

        public static Tweener DOScaleY(this Transform t, float end, float d)
            => F(t, () => t.localScale.y, y => { var v = t.localScale; v.y = y; t.localScale = v; }, end, d);
        public static Tweener DOMoveY(this Transform t, float end, float d)
            => F(t, () => t.position.y, y => { var v = t.position; v.y = y; t.position = v; }, end, d);
        public static Tweener DOMoveZ(this Transform t, float end, float d)
            => F(t, () => t.position.z, z => { var v = t.position; v.z = z; t.position = v; }, end, d);
        public static Tweener DOLocalMoveY(this Transform t, float end, float d)
            => F(t, () => t.localPosition.y, y => { var v = t.localPosition; v.y = y; t.localPosition = v; }, end, d);
    }
}
