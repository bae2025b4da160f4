// Stand-in for the Unity engine: the physics members the level objects use (forces at a point, ragdoll joints).
namespace UnityEngine
{
    public enum JointProjectionMode { None, PositionAndRotation }
    public partial class Rigidbody
    {
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) => AddForce(force, mode);
    }
    public partial class ConfigurableJoint
    {
        public JointProjectionMode projectionMode { get; set; }
        public float projectionDistance { get; set; }
    }
}
