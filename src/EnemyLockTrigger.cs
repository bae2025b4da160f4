/*
 * Once an eligible Role stays inside, it moves each listed enemy to its next aiming animation
 * through ChangeLock, skipping empty entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyLockTrigger : TriggerBase
{
    public List<Enemy> List = new List<Enemy>();

    void OnTriggerStay(Collider other)
	{
        if (IsTrigger)
            return;
        Role role = other.GetComponent<Role>();
        if (role == null || !role.CanTrigger(this))
            return;
        IsTrigger = true;
        foreach (var item in List)
		{
            if (item == null)
                continue;
            item.ChangeLock();
		}
    }
}
