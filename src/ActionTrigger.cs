/*
 * A scene trigger volume that takes over the player role when it enters. It sets the role's speed,
 * refills or reports on the gun's cartridge, picks the shooting hand and switches the role to a
 * configured action. A static lock, Role.nowActionTrigger, lets only one such trigger own a role
 * at a time: OnTriggerStay claims it through StartAction, and Clear releases it. For jump actions,
 * Update then drives the role's position and pitch along curves from this trigger's position
 * toward end until the jump time runs out. Other actions end when a role leaves the volume, and
 * Clear can hand over to a follow-up trigger.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Serialization;

public class ActionTrigger : TriggerBase
{
    /// <summary>
    /// When set, Clear disables this trigger and activates this object, so triggers can be chained
    /// one after another.
    /// </summary>
    [EnumAttirbute("激活新Trigger")] public GameObject newTigger;

    [EnumAttirbute("使用右手开枪")] public bool UseRithgGun;
    [EnumAttirbute("使用左手开枪")] public bool UseLeftGun;
    /// <summary>
    /// Either reload flag makes StartAction refill the gun, and each picks a different reload call
    /// on the role after the action change.
    /// </summary>
    [EnumAttirbute("跑步动作换弹夹")] public bool IsChangeCartridge;
    [EnumAttirbute("其他动作换弹夹")] public bool IsChangeCartridgeOther;
    [EnumAttirbute("是否显示弹夹UI")] public bool IsOpenCartridge;
    [EnumAttirbute("转身")] public bool IsTurnBack;

    /// <summary>
    /// Copied to the role's list only when non-empty; an empty list leaves the role's current list
    /// untouched.
    /// </summary>
    [EnumAttirbute("允许触发的Trigger")] public List<TriggerBase> LimitTrigger = new List<TriggerBase>();

    [EnumAttirbute("动作类型")] public AcitonType type;

    [EnumAttirbute("终点")] public Transform end;

    /// <summary>
    /// Sampled at the jump's progress fraction; its value is a height offset added to this
    /// trigger's Y, while X advances linearly toward end.
    /// </summary>
    [EnumAttirbute("位移")] public AnimationCurve CurvePosition;

    /// <summary>
    /// Progress fraction at which the landing action and sound fire, once per jump; with 0.95 and a
    /// 2 s jump that is at 1.9 s.
    /// </summary>
    [EnumAttirbute("Y轴落地时间百分比")] public float InGroudTime = 0.95f;

    /// <summary>
    /// Jump duration in seconds, computed in StartAction from horizontal distance and speed.
    /// </summary>
    private float EndTime;

    /// <summary>
    /// Sampled at the same progress fraction; gives the role's X euler angle during the jump.
    /// </summary>
    [EnumAttirbute("X旋转")] public AnimationCurve CurveRotate_X;
    /// <summary>
    /// Scales the jump duration, so 2 turns a 1 s jump into 2 s.
    /// </summary>
    [EnumAttirbute("位移时间倍率")] public float CurvePositionPer = 1;

    /// <summary>
    /// Multiplies Role.NormalSpeed when the role is taken over; the sign of the role's current
    /// speed is kept.
    /// </summary>
    [EnumAttirbute("移动速度倍率")] public float SpeedPer = 1;

    [HideInInspector] public Vector3 rotation = Vector3.zero;

    private float jumpAnglesX;
    private float jumpAnglesY;
    private float jumpAnglesZ;

    /// <summary>
    /// Role currently driven by this trigger; null means the trigger is idle and Update does
    /// nothing.
    /// </summary>
    private Role target;
    private float time;
    /// <summary>
    /// Jump start point, taken from this trigger's position rather than the role's.
    /// </summary>
    private Vector3 pos;
    /// <summary>
    /// Minimum clearance kept between the role and the ground during a jump.
    /// </summary>
    private const float OFFY = 0.2f;

    private int terrain;

    private void Start()
    {
        // Combined mask so the ground raycast hits both flat terrain and slopes.
        terrain = LayerMask.GetMask("Terrain") | LayerMask.GetMask("slope");
    }

    /// <summary>
    /// Offset from the jump start to end; only its X is used, for horizontal travel and duration.
    /// </summary>
    private Vector3 movepos;

    /// <summary>
    /// Stays true unless a curve still has time left this frame, so a jump with neither curve ends
    /// on its first frame.
    /// </summary>
    private bool Finish;

    private void Update()
    {
        if (target == null)
        {
            return;
        }

        if (IsJump(type))
        {
            // Progress is time over EndTime; with EndTime 2 s, 0.5 s elapsed gives 0.25.
            time += Time.deltaTime;
            var percent = time / EndTime;
            Finish = true;
            if (CurvePosition.length > 0)
            {
                // Clamped so the curve and X travel stop at end once time passes EndTime.
                if (percent > 1)
                {
                    percent = 1;
                }

                var offX = percent * movepos.x;
                // Z stays at this trigger's depth, keeping the role on the trigger's plane.
                var tem = new Vector3(pos.x + offX, pos.y + CurvePosition.Evaluate(percent), transform.position.z);
                RaycastHit hitInfo;
                var ray = new Ray(tem, Vector3.down * 300);
                if (Physics.Raycast(ray, out hitInfo, 400, terrain))
                {
                    // A position within OFFY of the ground is lifted: ground at 1.0 and candidate
                    // Y 1.1 give 0.9 <= 1.0, so Y becomes 1.2.
                    if (tem.y - OFFY <= hitInfo.point.y)
                    {
                        tem.y = hitInfo.point.y + OFFY;
                    }
                }

                target.transform.position = tem;
                if (CurvePosition.length > 0 && time < EndTime)
                {
                    Finish = false;
                    // IsActionJumpEnd makes the landing action and footstep sound fire only once
                    // per jump.
                    if (!IsActionJumpEnd && percent >= InGroudTime)
                    {
                        IsActionJumpEnd = true;
                        target.ChangeAction(AcitonType.EndJump);
                        Common.PlaySoundEffect("Game:footstep_fall");
                    }
                }
            }

            if (CurveRotate_X.length > 0)
            {
                rotation.x = CurveRotate_X.Evaluate(percent);
                // Yaw follows the role's live angleY when turning back, otherwise keeps the yaw
                // captured at jump start.
                rotation.y = IsTurnBack ? target.angleY : jumpAnglesY;
                rotation.z = jumpAnglesZ;
                target.transform.rotation = Quaternion.Euler(rotation);
                if (time < EndTime)
                {
                    Finish = false;
                }
            }
            else
            {
                // Without a rotation curve, only a turn-back needs rotation updates; pitch and
                // roll stay as captured at jump start.
                if (IsTurnBack)
                {
                    rotation.x = jumpAnglesX;
                    rotation.y = target.angleY;
                    rotation.z = jumpAnglesZ;
                    target.transform.rotation = Quaternion.Euler(rotation);
                }
            }

            // Reached once every present curve has run past EndTime.
            if (Finish)
            {
                Clear();
            }
        }
    }

    private void IsReset()
    {
    }

    private void OnTriggerStay(Collider other)
    {
        // Skips while this trigger already holds a role or any action trigger holds the global
        // lock, so overlapping triggers don't contend for the role.
        if (target || Role.nowActionTrigger)
        {
            return;
        }

        StartAction(other.transform);
    }

    /// <summary>
    /// Only non-jump actions end on exit; jumps end in Update when their time runs out, even after
    /// the role has left the volume.
    /// </summary>
    protected override void OnTriggerExit(Collider other)
    {
        if (!IsJump(type))
        {
            var role = other.gameObject.GetComponent<Role>();
            if (!role)
            {
                return;
            }

            Clear();
        }
    }

    /// <summary>
    /// Releases the role and the global lock so another trigger's OnTriggerStay can claim it; with
    /// newTigger set, control passes to it by swapping which object is active.
    /// </summary>
    public void Clear()
    {
        target = null;
        Role.nowActionTrigger = null;
        if (newTigger != null)
        {
            gameObject.SetActive(false);
            newTigger.SetActive(true);
        }
    }

    private bool IsActionJumpEnd;

    /// <summary>
    /// Speed and cartridge are handled first, then target and the global lock are set, jump state
    /// is captured, and last the action change and reload call are applied.
    /// </summary>
    private void StartAction(Transform tran)
    {
        var role = tran.GetComponent<Role>();
        if (!role)
        {
            return;
        }

        // Sign keeps direction: NormalSpeed 5, SpeedPer 1.2 and a current speed of -3 give -6; a
        // current speed of zero also yields a negative result.
        role.speed = Role.NormalSpeed * SpeedPer * (role.speed > 0 ? 1 : -1);

        // Returns before claiming the role, so the trigger stays free and may act again on a later
        // stay.
        if (GameManager.Inst.GameOver || role.KillHostage)
        {
            role.ChangeAction(AcitonType.Idle);
            return;
        }

        // With the cartridge UI flag set, the bullet list is shown outside edit mode and the gun
        // refilled, whatever the reload flags say.
        if (IsOpenCartridge)
        {
            if (IsChangeCartridge || IsChangeCartridgeOther)
            {
                if (!GameManager.IsEdit)
                {
                    UIAPI.OpenBulletList();
                }

                Gun.FullCartridge();
            }
            else if (IsOpenCartridge)
            {
                if (!GameManager.IsEdit)
                {
                    UIAPI.OpenBulletList();
                }

                Gun.FullCartridge();
            }
        }
        else if (IsChangeCartridge || IsChangeCartridgeOther)
        {
            // Reload without the cartridge UI: outside edit mode, normal levels close the bullet
            // list and boss levels show the replace-cartridge UI.
            if (!GameManager.IsEdit)
            {
                if (!GameManager.levelTemp.IsBoss)
                {
                    UIAPI.CloseBulletList();
                }
                else
                {
                    UIAPI.ReplaceCartridge();
                }
            }

            Gun.FullCartridge();
        }
        else
        {
            // No reload or UI flag: when Gun.CheakAndAddCartridge returns true,
            // UIAPI.LateOutOfBullets is shown outside edit mode.
            if (Gun.CheakAndAddCartridge() && !GameManager.IsEdit)
            {
                UIAPI.LateOutOfBullets();
            }
        }

        target = role;
        target.KillAllThisGroup = false;

        // The left hand wins if both flags are set; with neither, the role keeps its current
        // shootGun.
        if (UseLeftGun)
        {
            target.shootGun = target.leftGun;
        }
        else if (UseRithgGun)
        {
            target.shootGun = target.rightGun;
        }

        if (LimitTrigger.Count > 0)
        {
            target.list = LimitTrigger;
        }

        // Global lock checked by every ActionTrigger's OnTriggerStay.
        Role.nowActionTrigger = this;
        Finish = true;

        if (IsJump(type))
        {
            Role.Inst.JumpEffect();
            Common.PlaySoundEffect("Game:footstep_jump");
            IsActionJumpEnd = false;
            pos = transform.position;
            movepos = end.position - pos;
            jumpAnglesX = target.transform.rotation.eulerAngles.x;
            jumpAnglesY = target.transform.rotation.eulerAngles.y;
            jumpAnglesZ = target.transform.rotation.eulerAngles.z;
            time = 0;
            // Duration is horizontal distance over speed: end 6 units right, speed -3 and
            // CurvePositionPer 1 give |6 / -3| = 2 s.
            EndTime = Math.Abs(movepos.x / target.speed) * CurvePositionPer;

            if (IsTurnBack)
            {
                role.TurnJumpBack();
            }
        }
        else if (IsRun(type) && IsTurnBack)
        {
            role.TurnRunBack();
        }

        // NoChange keeps the role's current action and skips the reload call, though speed,
        // cartridge and jump setup above still apply.
        if (type == AcitonType.NoChange)
        {
            return;
        }

        role.ChangeAction(type);

        if (IsChangeCartridge)
        {
            role.ChangeCartridge();
        }
        else if (IsChangeCartridgeOther)
        {
            role.ChangeCartridgeOther();
        }
    }

    /// <summary>
    /// Jump actions are StartJump up to but excluding EndJump, plus TestAction1 to TestAction15;
    /// EndJump itself counts as running.
    /// </summary>
    public static bool IsJump(AcitonType type)
    {
        return (type >= AcitonType.StartJump && type < AcitonType.EndJump)
               || (type >= AcitonType.TestAction1 && type <= AcitonType.TestAction15);
    }

    /// <summary>
    /// RunEnd and SlidingEnd are exclusive range ends, so values 60 to 999 and 1001 to 1499 count,
    /// along with Run and EndJump.
    /// </summary>
    public static bool IsRun(AcitonType type)
    {
        return type == AcitonType.Run
               || type == AcitonType.EndJump
               || (type >= AcitonType.RunShoot1 && type < AcitonType.RunEnd)
               || (type >= AcitonType.SlidingShoot1 && type < AcitonType.SlidingEnd);
    }

    /// <summary>
    /// IsJump and IsRun test numeric ranges, so a new member must get a value inside the right
    /// range.
    /// </summary>
    [Serializable]
    public enum AcitonType
    {
        [EnumAttirbute("保持当前动作")] NoChange = 0,
        [EnumAttirbute("1.待机")] Idle = 1,
        [EnumAttirbute("2.跑步")] Run = 2,
        [EnumAttirbute("3.起跳")] StartJump = 3,
        [EnumAttirbute("4.蜷腿，保持，无旋转 , 枪口方向从正前方向正下方匀速移动 ( 90° → 180°)")] Jump1 = 4,
        [EnumAttirbute("5.蜷腿，保持，无旋转 , 枪口方向从正前方向正后方匀速移动 ( 90° → -90°)")] Jump2 = 5,
        [EnumAttirbute("6.起跳后，蜷腿，枪口朝上，蜷腿，保持，无旋转 , 枪口方向从正上方向正前方匀速移动 ( 0° → 90°)")] Jump6 = 6,
        [EnumAttirbute("7.立身 , 侧身旋转面向屏幕，枪口方向从正后方朝正前方匀速移动 ( -90° → 90°)")] Jump7 = 7,
        [EnumAttirbute("8.蹲下 , 弹起 , 枪口方向从斜下方朝正前方匀速移动 ( 135° → 90°)")] Jump8 = 8,
        [EnumAttirbute("10.蜷腿 , 侧身旋转面向屏幕 , 枪口方向保持对着正下方 ( 180°)")] Jump10 = 10,
        [EnumAttirbute("11.立身 , 侧身旋转面向屏幕 , 枪口方向保持对着后上方 ( -45° ),枪口方向从后上方移动到正下方 ( -45→180° )")] Jump11 = 11,
        [EnumAttirbute("12.蜷腿，保持，2次Y轴180°旋转 , 枪口方向保持对着正下方 ( 180°)")] Jump12 = 12,
        [EnumAttirbute("13.蜷腿，保持，无旋转 , 枪口方向从右上方向右下方匀速移动 ( 45° → 120°)")] Jump13 = 13,
        [EnumAttirbute("14.蜷腿，保持，无旋转 , 枪口对着正下方")] Jump14 = 14,
        [EnumAttirbute("15.跳跃过程中侧身横扫后斜上方至前斜上方（-45°→45°）")] Jump15 = 15,
        [EnumAttirbute("16.跳跃，蜷腿，枪口全程保持竖直向上，身体旋转360°")] Jump16 = 16,
        [EnumAttirbute("17.（用于boss战，从右向左移动时）跳跃，蜷腿，从正下方向正后方射击（180°→-90°）")] Jump17 = 17,
        [EnumAttirbute("18.跳跃，蜷腿，枪口全程左右平展开，身体旋转360°")] Jump18 = 18,
        [EnumAttirbute("19.跳跃 , 侧身旋转面向屏幕，枪口保持瞄准正后方（-90°）")] Jump19 = 19,
        [EnumAttirbute("20.跳跃，蜷腿，枪口全程保持竖直向上")] Jump20 = 20,
        [EnumAttirbute("21.起跳后，蜷腿，枪口从下往上拉起，保持朝上，然后转体180度")] Jump21 = 21,
        [EnumAttirbute("22.跳跃，蜷腿，枪口全程保持朝前，身体旋转360°")] Jump22 = 22,
        [EnumAttirbute("59.着地")] EndJump = 59,

        [EnumAttirbute("60.跑动平射90度")] RunShoot1 = 60,
        [EnumAttirbute("61.在保持匀速跑动前提下，枪口方向从正上方向前方匀速移动（0°→90°）")] RunShoot2 = 61,
        [EnumAttirbute("62.在保持匀速跑动前提下，枪口方向从斜后上方向前方匀速移动（-45°→90°）")] RunShoot3 = 62,
        [EnumAttirbute("63.在保持匀速跑动前提下，枪口方向保持对着正上方（0°）")] RunShoot4 = 63,
        [EnumAttirbute("64.在保持匀速跑动前提下，枪口方向保持对着下后方（-135°）")] RunShoot5 = 64,
        [EnumAttirbute("65.在保持匀速跑动前提下，枪口方向从正下方向前方匀速移动（180°→90°）")] RunShoot6 = 65,
        [EnumAttirbute("66.在保持匀速跑动前提下，枪口方向从斜后下方向前方匀速移动（-135°→90°）")] RunShoot7 = 66,
        [EnumAttirbute("67.在保持匀速跑动前提下，枪口方向从正后方向正上方再向前方匀速移动（-135°→91°）")] RunShoot8 = 67,
        [EnumAttirbute("1000.跑步分段结束标记(不要使用)")] RunEnd = 1000,
        [EnumAttirbute("1001.倒地滑铲，枪口方向正前方（90°）,倒地滑铲瞄准，枪口方向从正前方移动到后上方（90°→-45°）")] SlidingShoot1 = 1001,
        [EnumAttirbute("1002.倒地滑铲，枪口方向正上方（0°）,倒地滑铲，枪口方向从正上方移动到正前方（0°→90°）")] SlidingShoot2 = 1002,
        [EnumAttirbute("1003.倒地滑铲，枪口方向后上方（-45°）,倒地滑铲，枪口方向从后上方移动到正前方（-45°→90°）")] SlidingShoot3 = 1003,
        [EnumAttirbute("1004.斜坡滑铲，枪口从平射移动到右上方")] SlidingShoot4 = 1004,
        [EnumAttirbute("1005.斜坡滑铲，枪口从右上方移动到平射")] SlidingShoot5 = 1005,
        [EnumAttirbute("1006.倒地滑铲，枪口方向正下方（180°）")] SlidingShoot6 = 1006,
        [EnumAttirbute("1007.斜坡滑铲，枪口保持指向右上方")] SlidingShoot7 = 1007,
        [EnumAttirbute("1500.滑铲结束标记(不要使用)")] SlidingEnd = 1500,

        [EnumAttirbute("10001.测试射击01")] TestAction1 = 10001,
        [EnumAttirbute("10002.测试射击02")] TestAction2 = 10002,
        [EnumAttirbute("10003.测试射击03")] TestAction3 = 10003,
        [EnumAttirbute("10004.测试射击04")] TestAction4 = 10004,
        [EnumAttirbute("10005.测试射击05")] TestAction5 = 10005,
        [EnumAttirbute("10006.测试射击06")] TestAction6 = 10006,
        [EnumAttirbute("10007.测试射击07")] TestAction7 = 10007,
        [EnumAttirbute("10008.测试射击08")] TestAction8 = 10008,
        [EnumAttirbute("10009.测试射击09")] TestAction9 = 10009,
        [EnumAttirbute("10010.测试射击10")] TestAction10 = 10010,
        [EnumAttirbute("10011.测试射击11")] TestAction11 = 10011,
        [EnumAttirbute("10012.测试射击12")] TestAction12 = 10012,
        [EnumAttirbute("10013.测试射击13")] TestAction13 = 10013,
        [EnumAttirbute("10014.测试射击14")] TestAction14 = 10014,
        [EnumAttirbute("10015.测试射击15")] TestAction15 = 10015
    }
}
