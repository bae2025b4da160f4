/*
 * Base for the character kinds. Start caches the animator and the ragdoll parts under Bip001, then
 * calls SuperStart for subclass setup. Subclasses override the paired Is and Get queries, so
 * callers can tell the kinds apart without casting. ChangeGun equips guns at the hand points. Dead
 * hands the body to physics and drops the guns, and ClosPuppet undoes the physics part. Start must
 * run before Dead, ClosPuppet or GetRigidbody can reach the cached arrays.
 */
using UnityEngine;
using DG.Tweening;

//人
public class People : MonoBehaviour
{
    /// <summary>
    /// Root of the ragdoll skeleton. Start needs it and reads every collider, rigidbody and joint
    /// from beneath it.
    /// </summary>
    public GameObject Bip001;
    protected Rigidbody Bip001Spine;
    protected Collider[] colliderlist;
    protected Rigidbody[] rigilist;
    protected ConfigurableJoint[] configurableJointlist;

    protected Animator anim;

    public Transform leftPoint;
    public Transform rightPoint;

    [HideInInspector]
    public Gun leftGun;
    [HideInInspector]
    public Gun rightGun;
    [HideInInspector]
    public Gun shootGun;

    [EnumAttirbute("分组")]
    public int Group = 1;

    [HideInInspector]
    public bool IsDead = false;

    protected virtual void Start()
    {
        if (leftPoint != null)
        {
            leftPoint.transform.localPosition = new Vector3(-0.0781F, 0.0375F, -0.0518F);
        }
        if (rightPoint != null)
        {
            rightPoint.transform.localPosition = new Vector3(-0.0853F, 0.0363F, 0.0511F);
        }
        anim = gameObject.GetComponent<Animator>();

        // Passing true includes inactive children, so ragdoll parts that start disabled are still
        // found.
        colliderlist = Bip001.GetComponentsInChildren<Collider>(true);
        rigilist = Bip001.GetComponentsInChildren<Rigidbody>(true);
        configurableJointlist = Bip001.GetComponentsInChildren<ConfigurableJoint>(true);

        // Transform.Find returns null when this path is missing, and the GetComponent call then
        // throws, so the skeleton must keep these bone names.
        Bip001Spine = Bip001.transform.Find("Bip001 Pelvis/Bip001 Spine").GetComponent<Rigidbody>();
        SuperStart();
    }

    /// <summary>
    /// Called at the end of Start, so overrides can already use anim and the cached arrays.
    /// </summary>
    protected virtual void SuperStart()
    {

    }

    public virtual bool IsRole()
    {
        return false;
    }

    public virtual Role GetRole()
    {
        return null;
    }

    public virtual bool IsEnemy()
    {
        return false;
    }

    public virtual Enemy GetEnemy()
    {
        return null;
    }

    public virtual bool IsHostage()
    {
        return false;
    }

    public virtual Hostage GetHostage()
    {
        return null;
    }

    public virtual bool IsGasTank()
    {
        return false;
    }

    public virtual bool IsSubstitute()
    {
        return false;
    }

    public virtual Substitute GetSubstitute()
    {
        return null;
    }

    public void ChangeGun(int key)
    {
        // Loads the prefab by key: key 3 loads "Entities/Gun/Gun3". If the resource is missing,
        // the method returns and leaves the current guns in place.
        GameObject prefab = Resources.Load<GameObject>("Entities/Gun/Gun" + key);
        if (prefab == null)
        {
            return;
        }
        GameObject rightGunObj = Instantiate<GameObject>(prefab, rightPoint, false);
        rightGunObj.transform.localPosition = Vector3.zero;
        rightGun = rightGunObj.GetComponent<Gun>();
        rightGun.Key = key;
        shootGun = rightGun;
        if (!IsEnemy())
        {
            // The left gun is cloned from the right gun's instance, so it starts with the same
            // component values the right one already has.
            GameObject leftGunObj = Instantiate<GameObject>(rightGunObj, leftPoint, false);
            leftGunObj.transform.localPosition = Vector3.zero;
            leftGun = leftGunObj.GetComponent<Gun>();
            leftGun.Key = key;
            leftGun.IsLeft = true;
            if (IsRole())
            {
                Gun.Init(key);
                rightGun.InitGunTemp(key);
                leftGun.InitGunTemp(key);
            }
        }
        else
        {
            shootGun.IsEnemy = true;
            shootGun.InitGunTemp(key);
        }
    }

    public virtual void Shoot(bool cankill = true)
    {
        if (IsDead)
        {
            return;
        }
        shootGun.Shoot(true);
    }

    /// <summary>
    /// Turns the animated character into a ragdoll. The animator stops driving the bones,
    /// projection distance 0 lets the joints correct any stretch at once, and the colliders and
    /// non-kinematic bodies let physics move the body. Both guns are then discarded.
    /// </summary>
    public virtual void Dead()
    {
        IsDead = true;
        anim.enabled = false;
        foreach (ConfigurableJoint cj in configurableJointlist)
        {
            cj.projectionMode = JointProjectionMode.PositionAndRotation;
            cj.projectionDistance = 0f;
        }
        foreach (Collider c in colliderlist)
        {
            c.enabled = true;
        }
        foreach (Rigidbody r in rigilist)
        {
            r.isKinematic = false;
        }
        if (rightGun != null)
        {
            rightGun.Discard(false);
        }
        if (leftGun != null)
        {
            leftGun.Discard(false);
        }
    }

    /// <summary>
    /// Reverses the physics half of Dead: colliders off and bodies kinematic. The animator is left
    /// unchanged.
    /// </summary>
    public void ClosPuppet()
    {
        foreach (Collider c in colliderlist)
        {
            c.enabled = false;
        }
        foreach (Rigidbody r in rigilist)
        {
            r.isKinematic = true;
        }
    }

    public virtual void Explode(Vector3 point)
    {
        if (Bip001Spine == null)
        {
            return;
        }
        // Pushes only the spine body with force 1000 and radius 5000, and the joints drag the rest
        // of the ragdoll along.
        Bip001Spine.AddExplosionForce(1000f, point, 5000);
    }

    public virtual void HeadHurt(Transform tran)
    {
    }

    public virtual bool Hurt(int damage)
    {
        return true;
    }

    public virtual bool IsBossUnit()
    {
        return false;
    }

    public virtual void Bleed(GameObject other, GameObject bullet, float offZ = 0)
    {

    }

    /// <summary>
    /// Climbs the parents until the top of the hierarchy or a parent named "enemy". For
    /// enemy/Soldier/Bip001/Hand, starting at Hand returns Soldier.
    /// </summary>
    public static Transform GetRootObject(Transform childObject)
    {
        if (childObject.parent == null || childObject.parent.name == "enemy")
        {
            return childObject;
        }
        else
        {
            return GetRootObject(childObject.parent);
        }
    }

    /// <summary>
    /// Finds a ragdoll body by its object name and returns the first match, or null before Start
    /// has filled the cache.
    /// </summary>
    public Rigidbody GetRigidbody(string name)
    {
        if (rigilist == null)
        {
            return null;
        }
        foreach (Rigidbody r in rigilist)
        {
            if (r.name == name)
            {
                return r;
            }
        }
        return null;
    }
}
