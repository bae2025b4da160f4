/*
 * Once an eligible Role stays inside, it registers itself with each listed enemy and makes it
 * shoot, either once or on a timed series. IsDead chooses whether those shots kill the player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyShootTrigger : TriggerBase
{
	/// <summary>
	/// Static, so each trigger that fires overwrites the one bullet offset shared by all of them.
	/// </summary>
	public static Vector3 NowOff=Vector3.zero;
	[EnumAttirbute("子弹偏移X")]
	public float OffX = 0;
	[EnumAttirbute("子弹偏移Y")]
	public float OffY = 0;
    [EnumAttirbute("射击间隔")]
	public float ShootGap = 0f;
    [EnumAttirbute("是否击杀")]
    public bool IsDead = true;
    [EnumAttirbute("影响的单位")]
    public List<Enemy> List = new List<Enemy>();

	void OnTriggerStay(Collider other)
	{
        if (IsTrigger)
            return;
        Role role = other.GetComponent<Role>();
        if (role == null || !role.CanTrigger(this))
            return;
        IsTrigger = true;
		NowOff.x = OffX;
        NowOff.y = OffY;
        foreach (var item in List)
		{
            if (item == null)
                continue;
            item.SetShootTrigger(this);
			if (ShootGap==0)
			{
                item.Shoot(IsDead);
            }
			else
			{
				// Schedules 20 shots at ShootGap, 2×ShootGap … 20×ShootGap; with a gap of 0.5 the
				// last comes at 10 s. They stop when the enemy registers another trigger, or when
				// a boss is hurt and clears its trigger.
				for (int i = 1; i <= 20; i++)
				{
                    StartCoroutine(Shoot(item, i*ShootGap));
				}
			}
		}
    }
    public void StopCoroutine()
    {
        StopAllCoroutines();
    }
    IEnumerator Shoot(Enemy em,float time)
	{
		yield return new WaitForSeconds(time);
		em.Shoot(IsDead);
	}

    
}
