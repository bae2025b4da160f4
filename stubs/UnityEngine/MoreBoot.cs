// Stand-in for the Unity engine: the material member the tutorial panel's guide mask uses.
namespace UnityEngine
{
    public partial class Material
    {
        public void SetVector(string n, Vector4 v) => props[n] = v;
    }
}
