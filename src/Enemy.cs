/*
 * Enemy and hostage unit built on People. On start it takes its gun and hit points from the
 * current level template, then plays its idle animation. Triggers drive it from outside:
 * EnemyLockTrigger calls ChangeLock to step through aiming animations, and EnemyShootTrigger
 * registers itself and calls Shoot, which can kill the player after a short delay. Damage flows
 * through Hurt into Dead, which reports the kill to GameManager to close a group or end a boss
 * level. AdvanceDead and ReallyDead split one death into counting it now and running the People
 * death later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Enemy : People
{
    [EnumAttirbute("是否BOSS")]
    public bool IsBoss = false;
    /// <summary>
    /// Starting hit points, kept for the boss progress bar.
    /// </summary>
    private int maxHp;
    public int nowHp;


	[EnumAttirbute("Idle动作")]
	public EnemyStartAcitonType IdleType = EnemyStartAcitonType.Idle1;

    [EnumAttirbute("举枪动作")]
	public EnemyShootAcitonType[] ShootType= new EnemyShootAcitonType[1];
    /// <summary>
    /// Animator Type value for the hurt pose. No idle or shoot enum value equals 0, so IsHurt is
    /// true only after ChangeAction(ActionType_Hurt).
    /// </summary>
    const int ActionType_Hurt = 0;

    /// <summary>
    /// Next position in ShootType that ChangeLock will play.
    /// </summary>
    int Shootindex = 0;
    [EnumAttirbute("枪ID")]
    public int Key = 1016;

    private int actionType = 1;

    [HideInInspector]
    public Balloon balloon;
    [HideInInspector]
    public bool IsReallyDead = false;
    /// <summary>
    /// Each value is sent unchanged to the animator's integer "Type" parameter.
    /// </summary>
    [System.Serializable]
	public enum EnemyShootAcitonType
	{
		[EnumAttirbute("1001.站姿，瞄准下方的主角，枪口角度从-135°逆时针移动至135°")]
		Shoot1 = 1001,
		[EnumAttirbute("1002.站姿，瞄准上方的主角，枪口角度从-45°逆时针移动至45°")]
		Shoot2 = 1002,
		[EnumAttirbute("1003.站姿，瞄准下方的主角，枪口角度从135°逆时针移动至-135°")]
		Shoot3 = 1003,
		[EnumAttirbute("1004.站姿，瞄准上方的主角，枪口角度从45°逆时针移动至-45°")]
		Shoot4 = 1004,
		[EnumAttirbute("1005.挂姿，瞄准下方的主角，枪口角度保持180°")]
		Shoot5 = 1005,
		[EnumAttirbute("1006.站姿，瞄准上方的主角，枪口角度保持0°")]
		Shoot6 = 1006,
		[EnumAttirbute("1007.站姿，瞄准前方的主角，枪口指向屏幕")]
		Shoot7 = 1007,
		[EnumAttirbute("1008.挂姿，瞄准上方的主角，枪口角度保持0°")]
		Shoot8 = 1008,
		[EnumAttirbute("1009.站姿，瞄准斜下方的主角，枪口指向屏幕偏下")]
		Shoot9 = 1009,
		[EnumAttirbute("1010.站姿，瞄准左上方的主角，枪口角度保持-45°")]
		Shoot10 = 1010,
		[EnumAttirbute("1011.挂姿，瞄准右下方的主角，枪口角度保持135°")]
		Shoot11 = 1011,
		[EnumAttirbute("1012.站姿，瞄准前方的主角，枪口指向从屏幕到正下方")]
		Shoot12 = 1012,
		[EnumAttirbute("1013.漂浮，从待机到瞄准正上方的主角，枪口角度移动至0°")]
		Shoot13 = 1013,
		[EnumAttirbute("1014.漂浮，从待机到瞄准正下方的主角，枪口角度移动至180°")]
		Shoot14 = 1014,
		[EnumAttirbute("1015.挂姿，瞄准左下方的主角，枪口角度保持-135°")]
		Shoot15 = 1015,
		[EnumAttirbute("1016.站姿，瞄准上方的主角，枪口角度从-45°顺时针移动至90°")]
		Shoot16 = 1016,
		[EnumAttirbute("1017.站姿，瞄准上方的主角，枪口角度从-45°逆时针移动至135°")]
		Shoot17 = 1017,
		[EnumAttirbute("1018.站姿，瞄准左前的主角，枪口角度从-75°顺时针移动至-135°")]
		Shoot18 = 1018,
		[EnumAttirbute("1019.站姿，瞄准左下的主角，枪口角度保持-120°")]
		Shoot19 = 1019,
		[EnumAttirbute("1020.站姿，瞄准正下的主角，枪口指向从屏幕前方")]
		Shoot20 = 1020,
		[EnumAttirbute("1021.站姿，瞄准右上方的主角，枪口角度从45°")]
		Shoot21 = 1021,
		[EnumAttirbute("1022.站姿，瞄准左下的主角，枪口角度-120°到-75°")]
		Shoot22 = 1022,
		[EnumAttirbute("1023.挂姿，瞄准左上方的主角，枪口角度保持-45°")]
		Shoot23 = 1023,
		[EnumAttirbute("1024.站姿 , 从0°瞄准到90°")]
		Shoot24 = 1024,
		[EnumAttirbute("1025.站姿 , 维持90°")]
		Shoot25 = 1025,
		[EnumAttirbute("1026.漂浮，从待机到瞄准右下方的主角，枪口角度移动至135°")]
		Shoot26 = 1026,
		[EnumAttirbute("1027.站姿，瞄准上前方的主角，枪口角度从0°顺时针移动至90°")]
		Shoot27 = 1027,
		[EnumAttirbute("1028.站姿，瞄准右方的主角，枪口角度从90°顺时针移动至0°")]
		Shoot28 = 1028,
		[EnumAttirbute("1029.漂浮，从待机到瞄准屏幕方的主角")]
		Shoot29 = 1029,
        [EnumAttirbute("2001.站姿，瞄准上方的主角，枪口角度从-45°逆时针移动至45° 增加往前30°")]
        Shoot2001 = 2001,


    }
    [System.Serializable]
	public enum EnemyStartAcitonType
	{
		[EnumAttirbute("20.男人质站姿抱头害怕的样子")]
		Idle0 = 20,
        [EnumAttirbute("21.女人质站姿抱头害怕的样子")]
        Idle21 = 21,
        [EnumAttirbute("50.敌人静止站立的动作")]
		Idle1 = 50,
		[EnumAttirbute("51.敌人挂在钩子动作")]
		Idle2 = 51,
		[EnumAttirbute("52.气球飘着")]
		Idle3 = 52,
	}
    protected override void SuperStart()
    {
        // Without a level template (levelTemp null), the inspector Key and nowHp are kept.
        // Otherwise bosses and ordinary enemies each take their own gun and hp values from the
        // template.
        Key = GameManager.levelTemp == null ? Key : IsBoss ? GameManager.levelTemp.bossgun : GameManager.levelTemp.enemyGun;
        maxHp = GameManager.levelTemp == null ? nowHp : IsBoss ? GameManager.levelTemp.bosshp : GameManager.levelTemp.enemyhp;
        nowHp = maxHp;
        ChangeGun(Key);
        ChangeAction((int)IdleType);
    }
    EnemyShootTrigger NowShootTrigger;
    /// <summary>
    /// Stops every coroutine of the previous trigger. That cancels its scheduled shots for all
    /// enemies in that trigger's list, not just this one. Passing null only cancels.
    /// </summary>
    public void SetShootTrigger(EnemyShootTrigger ShootTrigger)
    {
        if (NowShootTrigger != null)
        {
            NowShootTrigger.StopCoroutine();
        }
        NowShootTrigger = ShootTrigger;
    }

    /// <summary>
    /// Cycles in turn: with two entries, successive calls play ShootType[0], ShootType[1],
    /// ShootType[0], and so on.
    /// </summary>
    public void ChangeLock()
    {
        if (ShootType.Length == 0)
            return;
        ChangeAction((int)ShootType[Shootindex]);
        Shootindex++;
        if(Shootindex>=ShootType.Length)
        {
            Shootindex = 0;
        }
    }

	public void ChangeAction(int type)
	{
        actionType = type;
		anim.SetInteger("Type", type);
        if (substitute != null)
		    substitute.ChangeAction(actionType);
	}
    [HideInInspector]
    public Substitute substitute;

	public override bool IsEnemy()
	{
		return true;
	}
	
	public override Enemy GetEnemy()
	{
		return this;
	}	 
	public override void Shoot(bool cankill = true)
	{
		// Skipped while this enemy or the player is dead, while in the hurt pose, or after the
		// game is over.
		if (IsDead || Role.Inst.IsDead || IsHurt() || GameManager.Inst.GameOver)
			return;
		shootGun.Shoot(cankill);
		if (!cankill)
			return;
		// A killing shot gives the player 0.3 s before Role.Dead runs.
		StartCoroutine(DeathTime());
	}
	IEnumerator DeathTime()
	{
		yield return new WaitForSeconds(0.3f);
		Role.Inst.Dead();
	}
	public bool IsHurt()
	{
		return actionType == ActionType_Hurt;
	}
    /// <summary>
    /// Returns true only when this hit killed the unit. Hp is clamped at 0, so 3 hp taking 5 damage
    /// becomes 0 and goes to Dead. A boss that survives is put in the hurt pose and its shoot
    /// trigger is cancelled.
    /// </summary>
    public override bool Hurt(int damage)
    {
        nowHp -= damage;
        if (nowHp < 0)
            nowHp = 0;
        UIAPI.BossSchedueChange(nowHp, maxHp);
        if (nowHp>0)
        {
            if (IsBoss)
            {
                ChangeAction(ActionType_Hurt);
                SetShootTrigger(null);
                
                UIAPI.LaterBackTime();
                Pistol.SetVisible(false);
            }
            return false;
        }
        else
        {
            Dead();
            return true;
        }
    }
    public override void HeadHurt(Transform tran)
    {
        UIAPI.ShowSceneText(TextType.EnemyHostagText,tran.position);
    }
	public override bool IsBossUnit()
	{
		return IsBoss;
	}
    public override void Bleed(GameObject other,GameObject bullet,float offZ=0)
    {
        Rigidbody rigid = other.GetComponent<Rigidbody>();
        if (rigid == null)
            return;
        Vector3 bulletpos = bullet.transform.position;
        bulletpos.z += offZ;
        // Pushes the hit body part along the bullet's right axis with a force of 2000.
        rigid.AddForceAtPosition(bullet.transform.right * 2000f, bulletpos);
        GameObject go;
        if (other.name == "Bip001 Head" || other.name == "Bip001" || other.name == "Bip001 Spine")
        {
            go = GameObject.Instantiate<GameObject>(ResManager.Inst.blood1,null);
            float angle = 0;
            // Turns the unsigned angle between the bullet direction and +x into a 0–360 value,
            // using the sign of the cross product's z. Example: bullet right (0,1,0) gives cross z
            // = -1, so angle = 360 - 90 = 270.
            if (Vector3.Cross(bullet.transform.right, Vector3.right).z > 0)
            {
                angle = Vector3.Angle(bullet.transform.right, Vector3.right);
            }
            else
            {
                angle = 360 - Vector3.Angle(bullet.transform.right, Vector3.right);
            }
            go.transform.rotation = Quaternion.Euler(new Vector3(angle, 90, -90));
        }
        else
        {
            go = GameObject.Instantiate<GameObject>(ResManager.Inst.blood2, null);
        }
        go.transform.position = bulletpos;
        go.transform.localScale = Vector3.one*0.5f;
    }

	/// <summary>
	/// Guarded so a second call does nothing. The first enemy death also sets GameManager's active
	/// group if none is set yet.
	/// </summary>
	public override void Dead()
	{
		if (IsDead)
			return;
        base.Dead();
        GameManager.FirstEnemyDeadSetRightCankillEnemyGroup(Group);
		if (IsBoss)
		{
			// Any boss death ends the level through KillAllEnemy.
			GameManager.KillAllEnemy(true,true);
		}
		else if (GameManager.Inst.KillEnemy(Group))
		{
			// Reached only when KillEnemy reports that the kill count has reached this group's
			// size.
			GameManager.KillNormalEnemy();
		}
        if(balloon)
            this.balloon.EnemyDead();
    }



    /// <summary>
    /// Counts the death toward the group and marks IsDead without running People.Dead; bosses are
    /// ignored. ReallyDead later runs People.Dead without counting again.
    /// </summary>
    public void AdvanceDead()
    {
        if (IsBoss)
            return;
        IsDead = true;
        GameManager.FirstEnemyDeadSetRightCankillEnemyGroup(Group);
        if (GameManager.Inst.KillEnemy(Group))
        {
            GameManager.KillNormalEnemy();
        }
    }

    /// <summary>
    /// Runs People.Dead once, even if IsDead was already set, then calls ClosPuppet one second
    /// later.
    /// </summary>
    public void ReallyDead()
	{
        if (IsReallyDead)
            return;
        IsReallyDead = true;
        base.Dead();
        StartCoroutine(DoClosPuppet());
    }
    IEnumerator DoClosPuppet()
    {
        yield return new WaitForSeconds(1.0f);
        ClosPuppet();
    }
}
