/*
 * Moves the player character. A first click starts it running; after that, each frame it drives a
 * CharacterController along x at `speed`, bends the motion 45° over ground on the slope layer,
 * applies gravity and keeps sampling LastPos. ChangeAction stores the action type, writes it to
 * the animator's Type integer and turns the body to yaw 175 on Idle. Movement reads that stored
 * type, so Idle and jump actions halt the run. Gameplay copies claim the static Inst that the
 * static helpers act on; model-show copies skip input, movement and Inst. Shots alternate between
 * the two guns, and gun or skin changes rebuild the gun objects or swap the whole prefab.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

//Main角色类
public class Role : People
{
    /// <summary>
    /// Default running speed. The sign of speed is the running direction, and TurnRunBack and
    /// TurnJumpBack flip it.
    /// </summary>
    public const float NormalSpeed = 1.5f;
    /// <summary>
    /// Set in SuperStart by non-model-show roles only, so the static helpers below need a live
    /// gameplay Role.
    /// </summary>
    public static Role Inst = null;
    /// <summary>
    /// Dead calls Clear on this when it is not null.
    /// </summary>
    public static ActionTrigger nowActionTrigger;
    /// <summary>
    /// Stays false until the first accepted click in Update; ChangeSkin copies it to the
    /// replacement role.
    /// </summary>
    [HideInInspector] public bool IsStart;

    /// <summary>
    /// 是否是ModelShow
    /// </summary>
    [HideInInspector] public bool IsModelShow;
    //过渡时间
    private const float IdleRatationTime = 0.5f;

    /// <summary>
    /// 是否清除了人质
    /// </summary>
    [HideInInspector] public bool KillHostage;

    /// <summary>
    /// 是否全组
    /// </summary>
    [HideInInspector] public bool KillAllThisGroup;
    //速度
    [HideInInspector] public float speed = NormalSpeed;
    public GameObject Head;
    //重力
    private float gravity = -9.8f;
    //最后记录的位置
    [HideInInspector] public Vector3 LastPos = Vector3.zero;
    /// <summary>
    /// Fetched in SuperStart; Dead disables it so that later Move calls stop moving the role.
    /// </summary>
    private CharacterController controller;
    /// <summary>
    /// Kept between frames: while the role is airborne and running, the horizontal part is not
    /// rebuilt, so the gravity term in y keeps accumulating.
    /// </summary>
    private Vector3 moveDirection = Vector3.zero;
    private ActionTrigger.AcitonType actionType = ActionTrigger.AcitonType.Idle;
    /// <summary>
    /// CanTrigger checks this list by reference, so a trigger that is not in it is refused.
    /// </summary>
    [HideInInspector] public List<TriggerBase> list = new List<TriggerBase>();
    //记录位置时间
    private const float RecordPosGapTime = 0.01f;
    /// <summary>
    /// Accumulates deltaTime and keeps the remainder after each sample.
    /// </summary>
    private float RecordPosTime = 0f;
    /// <summary>
    /// Layer mask built in SuperStart from the "slope" layer and used by the downward raycast.
    /// </summary>
    private int slope;
    /// <summary>
    /// Offset that spawns dust effects 0.14 below the transform.
    /// </summary>
    private Vector3 runfume = new Vector3 (0,-0.14f,0);
    /// <summary>
    /// TurnJumpBack tweens this value instead of the transform rotation.
    /// </summary>
    [HideInInspector] public float angleY;
    //是否是换枪
    private bool IsChangeingGun;
    /// <summary>
    /// Every copy equips the saved gun and applies the initial Idle action, which also starts the
    /// turn to 175°. Only gameplay copies then claim Inst, schedule camera setup, attach the ray
    /// under Head and build the slope mask.
    /// </summary>
    protected override void SuperStart()
    {
        controller = gameObject.GetComponent<CharacterController>();
        ChangeGun(UserData.NowGun.GetInt());
        ChangeAction(actionType);
        if (IsModelShow) return;
        Inst = this;
        StartCoroutine(InitCameraEffect());
        //射线
        Instantiate(ResManager.Inst.ray, Head.transform, false);
        slope = LayerMask.GetMask("slope");
    }

    //初始化CameraEffect
    IEnumerator InitCameraEffect()
    {
        // Defers CameraEffect.Init(this) to the end of the current frame instead of running it
        // inside SuperStart.
        yield return new WaitForEndOfFrame();
        CameraEffect.Inst.Init(this);
    }

    void Update()
    {
        //只对整体角色起作用
        if (IsModelShow) return;
        // The first tap starts the run. It is ignored over UI and refused with a tip while
        // offline; otherwise the role turns to face +x, switches to Run and starts the camera.
        if (!IsStart && Input.GetMouseButtonDown(0))
        {
            if (ClickIsOverUI.IsPointerOverUIObject()) return;
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                Root.TipsDisplay(Common.GetString("@1072"));
                return;
            }
            // Boss levels also open the boss panel one second later through BossTips.
            if (GameManager.levelTemp != null && GameManager.levelTemp.IsBoss)
            {
                //bosstips
                StartCoroutine(BossTips());
            }
            if (!GameManager.IsEdit)
                RenveVanHelper.LevelStart(RenveVanHelper.LevelStartType.FromHomeClick, GameManager.SaveID);
            IdleToRun();
            IsStart = true;
            ChangeAction(ActionTrigger.AcitonType.Run);
            CameraEffect.Inst.DoStart();
            UIAPI.TapTostart();
        }
        // After death or a hostage kill the role no longer moves, and LastPos stops updating.
        if (IsDead || KillHostage) return;
        if (ActionTrigger.IsJump(actionType))
        {
            // Jump actions zero the velocity and skip gravity, so this method does not move the
            // controller during a jump.
            moveDirection = Vector3.zero;
        }
        else
        {
            if (!NoRunAction())
            {
                // The horizontal velocity is rebuilt only while grounded; in the air the previous
                // vector is reused.
                if (controller.isGrounded)
                {
                    //斜坡地形
                    RaycastHit hit;
                    Ray ray = new Ray(transform.position, Vector3.down);
                    if (Physics.Raycast(ray, out hit, 400, slope))
                    {
                        // Rotating +x by −45° about z gives (0.707, −0.707, 0), and scaling by
                        // speed/0.707 gives (speed, −speed, 0). For speed 1.5 that is (1.5, −1.5,
                        // 0), the same horizontal pace as flat ground plus an equal downward part.
                        // Negative speed uses +45° and gives (−1.5, −1.5, 0), which is also
                        // downward.
                        moveDirection = Quaternion.AngleAxis(speed > 0 ? -45 : 45, Vector3.forward) * Vector3.right *
                                        (speed / 0.707f);
                    }
                    else
                    {
                        moveDirection = Vector3.right * speed;
                    }
                }
            }
            else
            {
                // Idle holds the role in place, but gravity still acts on it below.
                moveDirection = Vector3.zero;
            }
            moveDirection.y += gravity * Time.deltaTime;
        }
        controller.Move(moveDirection * Time.deltaTime);
        RecordPosTime += Time.deltaTime;
        // Subtracting the gap keeps the remainder. At 60 fps each frame (about 0.0167 s) exceeds
        // 0.01, so LastPos is refreshed every frame.
        if (RecordPosTime >= RecordPosGapTime)
        {
            RecordPosTime -= RecordPosGapTime;
            LastPos = transform.position;
        }
    }

    IEnumerator BossTips()
    {
        yield return new WaitForSeconds(1f);
        UIAPI.OpenBossPanel();
    }

    public void IdleToRun()
    {
        // Tweens only the yaw, to 90 over 0.5 s, and keeps the current x and z angles.
        transform.DORotate(new Vector3(transform.rotation.eulerAngles.x, 90,transform.rotation.eulerAngles.z), IdleRatationTime);
    }

    public void RunToIdle()
    {
        // Same as IdleToRun, but tweens the yaw to 175.
        transform.DORotate(new Vector3(transform.rotation.eulerAngles.x, 175, transform.rotation.eulerAngles.z), IdleRatationTime);
    }

    public void ChangeAction(ActionTrigger.AcitonType type)
    {
        // Does nothing once the role is dead. Otherwise it stores the type, writes it to the
        // animator, and on Idle also starts RunToIdle.
        if (IsDead) return;
        actionType = type;
        anim.SetInteger("Type", (int) type);
        if (actionType == ActionTrigger.AcitonType.Idle)
        {
            RunToIdle();
        }
    }

    public void ChangeAction(int type)
    {
        // The int is cast to the enum without a range check.
        ChangeAction((ActionTrigger.AcitonType) type);
    }

    //是否是不跑动画
    bool NoRunAction()
    {
        return actionType == ActionTrigger.AcitonType.Idle;
    }

    /// <summary>
    /// 掉头跑
    /// </summary>
    public void TurnRunBack()
    {
        if (IsDead || KillHostage) return;
        // Flipping the sign reverses the direction Update moves in; negative speed faces 270° and
        // positive speed faces 90°.
        speed *= -1;
        transform.DORotate(new Vector3(0, speed < 0 ? 270 : 90, 0), IdleRatationTime);
    }

    public void TurnJumpBack()
    {
        if (IsDead || KillHostage) return;
        speed *= -1;
        // Reverses direction like TurnRunBack, but the 0.5 s tween runs on the angleY field,
        // starting from the current yaw, and leaves the transform rotation untouched.
        angleY = transform.rotation.eulerAngles.y;
        DOTween.To(() => angleY, (x) => angleY = x, speed < 0 ? 270 : 90, IdleRatationTime);
    }

    public bool CanTrigger(TriggerBase tb)
    {
        // Returns true only for a live role whose list holds this exact trigger instance.
        if (IsDead || KillHostage)
            return false;
        foreach (var trigger in list)
        {
            if (trigger == tb) return true;
        }
        return false;
    }

    public override void Shoot(bool cankill = true)
    {
        if (IsDead || KillHostage) return;
        // Always fires with true, then swaps shootGun between the right and left guns so that
        // consecutive shots alternate hands. Each shot is counted in RenveVanHelper.UseBullet.
        shootGun.Shoot(true);
        shootGun = shootGun == rightGun ? leftGun : rightGun;
        RenveVanHelper.UseBullet++;
    }

    public override void Dead()
    {
        // Returns early if the role is already dead or the level has already failed.
        if (IsDead) return;
        if(GameManager.Inst.IsFailed) return;
        // Disables the controller, clears the current action trigger, starts the time-scale ramp
        // back to 1, hides Pistol and stops the camera before base.Dead runs.
        controller.enabled = false;
        if(nowActionTrigger!=null)
            nowActionTrigger.Clear();
        UIAPI.LaterBackTime();
        Pistol.SetVisible(false);
        CameraEffect.Inst.DoStop();
        base.Dead();
        // Edit mode and hostage kills stop here. Otherwise the failure is recorded and IsFailed is
        // set, which blocks later calls, and the lose panel opens.
        if(GameManager.IsEdit || KillHostage) return;
        RenveVanHelper.LevelEnd(RenveVanHelper.LevelEndType.Faild, 0, GameManager.SaveID);
        GameManager.Inst.IsFailed = true;
        UIAPI.OpenLosePanel();
        UIAPI.CloseBulletList();
    }

    public override bool IsRole()
    {
        return true;
    }

    public override Role GetRole()
    {
        return this;
    }
    /// <summary>
    /// 换弹夹(有人出现)
    /// </summary>
    public void ChangeCartridge()
    {
        anim.SetTrigger("Cartridge");
    }

    /// <summary>
    /// 换弹夹(手把那个咔一下，不是说手把又刚拿出来那种)
    /// </summary>
    public void ChangeCartridgeOther()
    {
        anim.SetTrigger("CartridgeOther");
    }

    /// <summary>
    /// 待机动画
    /// </summary>
    public void ChangeCartridgeIdle()
    {
        anim.SetTrigger("CartridgeIdle");
    }

    /// <summary>
    /// 换枪
    /// </summary>
    public void ChangeGunWithAction(int key)
    {
        // This flag makes the next ChangeCartridgeDiscard call skip discarding cartridges and
        // clear the flag. In gameplay the old guns are discarded and the cartridge animation
        // plays; in model show they are destroyed at once and the idle trigger plays.
        IsChangeingGun = true;
        if (!IsModelShow)
        {
            leftGun.Discard(true);
            rightGun.Discard(true);
            ChangeCartridge();
        }
        else
        {
            Destroy(leftGun.gameObject);
            Destroy(rightGun.gameObject);
            ChangeCartridgeIdle();
        }
        ChangeGun(key);
    }

    /// <summary>
    /// 换肤
    /// </summary>
    /// <param name="key"></param>
    public static void ChangeSkin(int key)
    {
        // Spawns the skin prefab at the current role's position and rotation, carries over IsStart
        // and destroys the old role. The new instance sets Inst in its own SuperStart unless it is
        // a model show.
        GameObject go = Instantiate(Resources.Load<GameObject>("Entities/Role/role" + key), Inst.transform.position,
            Inst.transform.rotation);
        bool IsGame = Inst.IsStart;
        Role role = go.GetComponent<Role>();
        role.IsStart = IsGame;
        Destroy(Inst.gameObject);
    }

    public static void ChangeRoleGun(int key)
    {
        // Switching to Idle first stops the running and starts the turn to 175° before the
        // animated gun swap.
        Inst.ChangeAction(ActionTrigger.AcitonType.Idle);
        Inst.ChangeGunWithAction(key);
    }
    /// <summary>
    /// 使用枪
    /// </summary>
    public static void TryUseGun()
    {
        // Writes 5001 straight to the animator's Type without changing actionType, so the movement
        // logic still sees the previous action.
        Inst.anim.SetInteger("Type", 5001);
    }
    
    public static void ChangeRoleGunWithOut(int key)
    {
        // Destroys both guns without any animation, for an instant swap.
        Destroy(Inst.leftGun.gameObject);
        Destroy(Inst.rightGun.gameObject);
        Inst.ChangeGun(key);
    }
    void ChangeCartridgeDiscard()
    {
        // Sound codes 1 to 3 each select a change-gun clip; any other value plays nothing.
        switch (Gun.guntemp.sound)
        {
            case 1:
                Common.PlaySoundEffect("Main:changegun_handgun");
                break;
            case 2:
                Common.PlaySoundEffect("Main:changegun_revolver");
                break;
            case 3:
                Common.PlaySoundEffect("Main:changegun_machinegun");
                break;
        }
        // Consumes the flag set by ChangeGunWithAction. Cartridges are discarded only outside
        // model show and when no gun change is pending.
        if (IsModelShow || IsChangeingGun)
        {
            IsChangeingGun = false;
            return;
        }
        leftGun.DiscardCartridge();
        rightGun.DiscardCartridge();
    }

    void RunSound()
    {
        // Plays nothing once the game is over; chapter 2 levels use the alternate dust prefab.
        if (GameManager.Inst.GameOver) return;
        if (GameManager.levelTemp!=null&&GameManager.levelTemp.chapter == 2)
            Instantiate(ResManager.Inst.runfume2, transform.position + runfume, ResManager.Inst.runfume2.transform.rotation);
        else
            Instantiate(ResManager.Inst.runfume, transform.position + runfume, ResManager.Inst.runfume.transform.rotation);
        Common.PlaySoundEffect("Game:footstep");
    }

    public void JumpEffect()
    {
        GameObject fume;
        if (GameManager.levelTemp!=null&&GameManager.levelTemp.chapter == 2)
             fume = Instantiate(ResManager.Inst.jumpFume2, transform.position + runfume, ResManager.Inst.jumpFume2.transform.rotation);
        else
            fume = Instantiate(ResManager.Inst.jumpFume, transform.position + runfume, ResManager.Inst.jumpFume.transform.rotation);
        // Shrinks the jump dust to 0.3 of the prefab's scale.
        fume.transform.localScale = new Vector3(0.3f,0.3f,0.3f);
    }

    void ShowGunShoot()
    {
        // Refills the cartridge before firing.
        Gun.FullCartridge();
        Shoot();
    }

    void ShowGunShootToIdle()
    {
        ChangeAction(ActionTrigger.AcitonType.Idle);
        StartCoroutine(IdleToShowGunShoot());
    }
    IEnumerator IdleToShowGunShoot()
    {
        yield return new WaitForSeconds(1f);
        // After one second the gun is used only if the role is still idle, so any action change in
        // the meantime cancels it.
        if (actionType != ActionTrigger.AcitonType.Idle) yield break;
        TryUseGun();
    }
}
