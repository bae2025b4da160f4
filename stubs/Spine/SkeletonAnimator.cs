// Stand-in for Spine's SkeletonAnimator (Spine.Unity): a plain component, no skeleton is drawn.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonAnimator : MonoBehaviour { }
}
