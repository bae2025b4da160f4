// Stand-in for the Unity engine: rendering, animation, physics, particles, cameras and audio components.
// They keep their fields and draw, simulate or play nothing; only rays meet the colliders' shapes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Returns the stored array itself; Unity's getter returns a fresh array of instanced
        /// materials on each call.
        /// </summary>
        public Material[] materials { get; set; } = new Material[0];
    }
    public partial class MeshRenderer : Renderer { }
    public partial class SkinnedMeshRenderer : Renderer { }
    public partial class ParticleSystemRenderer : Renderer { }
    public partial class LineRenderer : Renderer
    {
        readonly List<Vector3> points = new List<Vector3> { Vector3.zero, Vector3.zero };
        public int positionCount
        {
            get => points.Count;
            set { while (points.Count < value) points.Add(Vector3.zero); if (points.Count > value) points.RemoveRange(value, points.Count - value); }
        }
        public void SetPosition(int index, Vector3 p) => points[index] = p;
        public Vector3 GetPosition(int index) => points[index];
    }
    public partial class MeshFilter : Component { }

    public partial class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        /// <summary>Triggers set and not yet consumed, in order (a stand-in has no state machine to consume them).</summary>
        public readonly List<string> triggers = new List<string>();
        public void SetTrigger(string n) { triggers.Add(n); parameters[n] = true; }
        public void SetInteger(string n, int v) => parameters[n] = v;
        public int GetInteger(string n) => parameters.TryGetValue(n, out var v) && v is int i ? i : 0;
    }

    public partial class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        /// <summary>How far along the ray (unit direction, world space) it enters this shape, with the
        /// normal there; none when it misses or starts inside, as Unity's rays do.</summary>
        internal virtual float? Enter(Ray ray, out Vector3 normal) => EnterBox(ray, Vector3.zero, Vector3.one, out normal);

        /// <summary>The box (centre, size) in the collider's own space, placed by its transform.</summary>
        protected float? EnterBox(Ray ray, Vector3 center, Vector3 size, out Vector3 normal)
        {
            normal = Vector3.zero;
            Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
            Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - center - o;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, half = { size.x / 2, size.y / 2, size.z / 2 };
            float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
            int axis = 0;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-9f)
                {
                    if (Math.Abs(os[i]) > half[i]) return null;
                    continue;
                }
                float a = (-half[i] - os[i]) / ds[i], b = (half[i] - os[i]) / ds[i];
                if (a > b) (a, b) = (b, a);
                if (a > enter) { enter = a; axis = i; }
                exit = Math.Min(exit, b);
            }
            if (enter < 0 || enter > exit) return null;
            var n = new float[3];
            n[axis] = ds[axis] > 0 ? -1 : 1;
            Vector3 s = transform.lossyScale;
            normal = (transform.rotation * new Vector3(n[0] / s.x, n[1] / s.y, n[2] / s.z)).normalized;
            return enter;
        }
    }
    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override float? Enter(Ray ray, out Vector3 normal) => EnterBox(ray, center, size, out normal);
    }
    public partial class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        internal override float? Enter(Ray ray, out Vector3 normal)
        {
            normal = Vector3.zero;
            Vector3 s = transform.lossyScale, c = transform.TransformPoint(center), o = ray.origin - c;
            float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            float b = Vector3.Dot(o, ray.direction), q = o.sqrMagnitude - r * r, disc = b * b - q;
            if (q <= 0 || b > 0 || disc < 0) return null;
            float t = -b - (float)Math.Sqrt(disc);
            normal = (ray.origin + ray.direction * t - c).normalized;
            return t;
        }
    }
    /// <summary>A capsule along y, taken as the box around it.</summary>
    public partial class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2;
        internal override float? Enter(Ray ray, out Vector3 normal) =>
            EnterBox(ray, center, new Vector3(2 * radius, Math.Max(height, 2 * radius), 2 * radius), out normal);
    }

    public enum ForceMode { Force }
    public partial class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public Vector3 velocity { get; set; }
        /// <summary>
        /// Adds the force straight to velocity, ignoring mass and time step, whereas Unity's
        /// ForceMode.Force scales it by deltaTime over mass.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => velocity += force;
        /// <summary>
        /// Pushes away from position at full force whatever the distance, and radius and upwards
        /// are ignored; Unity fades the force with distance and applies none beyond radius.
        /// </summary>
        public void AddExplosionForce(float force, Vector3 position, float radius, float upwards = 0, ForceMode mode = ForceMode.Force) =>
            AddForce((transform.position - position).normalized * force, mode);
        /// <summary>
        /// Ignores position, so no torque arises, unlike Unity.
        /// </summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) => AddForce(force, mode);
    }
    public partial class Joint : Component { }
    public enum JointProjectionMode { PositionAndRotation = 1 }
    public partial class ConfigurableJoint : Joint
    {
        public JointProjectionMode projectionMode { get; set; }
        public float projectionDistance { get; set; }
    }
    public partial class CharacterController : Collider
    {
        /// <summary>Its capsule (radius 0.5, height 2, centred on the object), taken as the box around it.</summary>
        internal override float? Enter(Ray ray, out Vector3 normal) => EnterBox(ray, Vector3.zero, new Vector3(1, 2, 1), out normal);
        public bool isGrounded { get; set; }
        /// <summary>
        /// Moves through any collider and always reports None; Unity's controller stops at
        /// colliders and sets flags for the sides it touched.
        /// </summary>
        public CollisionFlags Move(Vector3 motion) { transform.position += motion; return CollisionFlags.None; }
    }
    public enum CollisionFlags { None = 0 }

    public partial class Collision
    {
        public Collider collider { get; set; }
        public GameObject gameObject => collider?.gameObject;
    }
    public partial struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform => collider?.transform;
    }
    public partial struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    /// <summary>No physics simulation runs here; a ray meets the nearest active, enabled collider of
    /// the mask's layers within maxDistance.</summary>
    public static partial class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
        {
            hit = default;
            bool found = false;
            foreach (var c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float? t = c.Enter(ray, out Vector3 normal);
                if (t == null || t > maxDistance || found && t >= hit.distance) continue;
                hit = new RaycastHit { point = ray.origin + ray.direction * t.Value, normal = normal, distance = t.Value, collider = c };
                found = true;
            }
            return found;
        }
    }

    public partial class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => Play(true);
        /// <summary>
        /// Nothing here ever clears isPlaying, whereas in Unity a non-looping system stops after
        /// its duration.
        /// </summary>
        public void Play(bool withChildren) { isPlaying = true; if (withChildren) foreach (var p in Children()) p.isPlaying = true; }
        IEnumerable<ParticleSystem> Children() => GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this);
    }

    public partial class Camera : Behaviour
    {
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera"));
        public float fieldOfView { get; set; } = 60;
        public int cullingMask { get; set; } = -1;
        /// <summary>A plain projection: world x/y in the camera's frame, centred on the screen, 100 pixels a unit.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            // Neither fieldOfView nor depth shrinks x or y here, unlike Unity's perspective
            // projection.
            var l = transform.InverseTransformPoint(p);
            return new Vector3(Screen.width / 2f + l.x * 100, Screen.height / 2f + l.y * 100, l.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s) =>
            transform.TransformPoint(new Vector3((s.x - Screen.width / 2f) / 100, (s.y - Screen.height / 2f) / 100, s.z));
    }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, even after the clip has ended; Unity clears it when a
        /// non-looping clip finishes.
        /// </summary>
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
    }
    public partial class AudioLowPassFilter : Behaviour { }

    public partial struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }
    public partial class AnimationCurve
    {
        public Keyframe[] keys { get; set; }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public int length => keys.Length;
        /// <summary>Linear between the keys.</summary>
        public float Evaluate(float t)
        {
            // Key tangents play no part here, whereas Unity interpolates with each key's tangents,
            // so curved keys evaluate differently.
            if (keys.Length == 0) return 0;
            if (t <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (t <= keys[i].time)
                {
                    var a = keys[i - 1]; var b = keys[i];
                    return b.time == a.time ? b.value : a.value + (b.value - a.value) * (t - a.time) / (b.time - a.time);
                }
            return keys[keys.Length - 1].value;
        }
    }
}
