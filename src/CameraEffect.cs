/*
 * Moves a follow camera for the player Role. Init places it at a fixed offset from the target, and
 * each LateUpdate moves it by a speed vector that triggers set through SetSpeed and the ResetX/Y/Z
 * methods. A reset moves one axis back toward the target-plus-offset line. Once the camera crosses
 * that line, the reset clears itself and sets that axis speed: x goes back to the target's speed,
 * and y and z go to zero. Nothing moves until DoStart is called, and DoStop drops the target.
 * BossFeature takes over with a tweened fly-in and blocks all later speed changes.
 */
using UnityEngine;
using DG.Tweening;

public class CameraEffect : MonoBehaviour
{
    /// <summary>
    /// Single live instance, set in Awake and cleared in OnDestroy.
    /// </summary>
    public static CameraEffect Inst=null;
    private Role target;

    public float OffX = 0.6f;
    public float OffY = 0.6f;
    public float OffZ = -5.2f;
    /// <summary>
    /// Per-second velocity applied in LateUpdate; x starts at the target's speed so the camera
    /// keeps pace with it.
    /// </summary>
    Vector3 speed = Vector3.zero;

    /// <summary>
    /// While a flag is set, the matching axis is returning toward its offset and LateUpdate watches
    /// for the crossing.
    /// </summary>
    private bool IsResetX = false;
    private bool IsResetY = false;
    private bool IsResetZ = false;

    private bool IsStop = true;

    private const float followSpeed = 1f;

    private bool IsInit = false;

    private void Awake()
    {
        Inst = this;
    }
    /// <summary>
    /// Later calls only change the target; position, speed and the extra camera are set up once.
    /// Example: a target at (10, 0, 0) puts the camera at (10.6, 0.6, -5.2).
    /// </summary>
    public void Init(Role role)
    {
        target = role;
        if (IsInit)
            return;
        IsInit = true;
        Vector3 pos = target.transform.position;
        pos.x += OffX;
        pos.y += OffY;
        pos.z += OffZ;
        transform.position = pos;
        speed.x = target.speed;
        Camera cmr = GetComponent<Camera>();
        // Removes the "ray" layer from this camera and adds a child camera, loaded from Resources,
        // with the same field of view.
        cmr.cullingMask &= ~(1 << LayerMask.NameToLayer("ray"));
        Camera rayCmr = GameObject.Instantiate<GameObject>(Resources.Load<GameObject>("Entities/RayCamera"),transform,false).GetComponent<Camera>();
        rayCmr.fieldOfView = cmr.fieldOfView;
    }
    public void DoStart()
    {
        IsStop = false;
    }
    public void DoStop()
    {
        target = null;
        IsStop = true;
    }
    /// <summary>
    /// Set by BossFeature. No method here clears it, so from then on LateUpdate and every setter do
    /// nothing.
    /// </summary>
    bool IsBossFeature = false;
    void LateUpdate()
    {
        if (IsBossFeature)
            return;
        if (target == null || IsStop)
            return;
        // The direction of travel picks the test: moving +x stops at or past the target line,
        // otherwise at or before it.
        if (IsResetX)
        {
            if (speed.x > 0)
            {
                if (transform.position.x >= target.transform.position.x + OffX)
                {
                    IsResetX = false;
                    speed.x = target.speed;
                }
            }
            else
            {
                if (transform.position.x <= target.transform.position.x + OffX)
                {
                    IsResetX = false;
                    speed.x = target.speed;
                }
            }
        }
        if (IsResetY)
        {
            if (speed.y > 0)
            {
                if (transform.position.y >= target.transform.position.y + OffY)
                {
                    IsResetY = false;
                    speed.y = 0;
                }
            }
            else
            {
                if (transform.position.y <= target.transform.position.y + OffY)
                {
                    IsResetY = false;
                    speed.y = 0;
                }
            }
        }
        if (IsResetZ)
        {
            if (speed.z > 0)
            {
                if (transform.position.z >= target.transform.position.z + OffZ)
                {
                    IsResetZ = false;
                    speed.z = 0;
                }
            }
            else
            {
                if (transform.position.z <= target.transform.position.z + OffZ)
                {
                    IsResetZ = false;
                    speed.z = 0;
                }
            }
        }
        // Translate with no space argument moves along the camera's own axes.
        transform.Translate(speed * Time.deltaTime);
    }
    /// <summary>
    /// Clears all pending resets, so call the Reset methods after this, not before.
    /// </summary>
    public void SetSpeed(float x, float y, float z)
    {
        if (IsBossFeature)
            return;
        IsResetX = false;
        IsResetY = false;
        IsResetZ = false;
        speed.x = x;
        speed.y = y;
        speed.z = z;
    }
    public void ResetX()
    {
        if (IsBossFeature)
            return;
        IsResetX = true;
        // Behind the line, the camera chases at 1.5 times the size of the target's speed. Ahead of
        // it, the camera halts (speed 0) and waits for the target to catch up, which LateUpdate's
        // else branch then detects. Example: target speed -2 with the camera behind gives speed.x
        // = 3.
        if (transform.position.x < target.transform.position.x + OffX)
        {
            speed.x = Mathf.Abs(target.speed) * 1.5f;
        }
        else
        {
            speed.x = 0;
        }
    }
    public void ResetY()
    {
        if (IsBossFeature)
            return;
        IsResetY = true;
        // Y and Z return at a fixed 1 unit per second, in whichever direction reaches the offset.
        if (transform.position.y < target.transform.position.y + OffY)
        {
            speed.y = 1;
        }
        else
        {
            speed.y = -1;
        }
    }
    public void ResetZ()
    {
        if (IsBossFeature)
            return;
        IsResetZ = true;
        if (transform.position.z < target.transform.position.z + OffZ)
        {
            speed.z = 1;
        }
        else
        {
            speed.z = -1;
        }
    }
    /// <summary>
    /// Slows time to half and glides for 0.8 s to the x of the first entry in
    /// GameManager.Enemylist, moving 2 units forward in z. It then returns to the old z over 1 s,
    /// opens the success panel and restores normal time scale.
    /// </summary>
    public void BossFeature()
    {
        UIAPI.SetTimeScale(0.5f);
        IsBossFeature = true;
        var oldZ = transform.position.z;
        transform.DOMove(new Vector3(GameManager.Inst.Enemylist[0].transform.position.x, this.transform.position.y, this.transform.position.z + 2), 0.8f).SetEase(Ease.Linear).onComplete = () =>
        {
            transform.DOMoveZ(oldZ, 1).SetEase(Ease.Linear);
            UIAPI.OpenSuccessPanel();
            UIAPI.SetTimeScale(1f);
        };
    }
    private void OnDestroy()
    {
        Inst = null;
        target = null;
    }
}
