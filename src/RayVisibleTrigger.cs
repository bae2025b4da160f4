/*
 * Once a role that accepts this trigger stays inside, sets the aim line's visibility to
 * RayVisible, unless the game is over, a hostage was killed or the current group is cleared.
 */
using UnityEngine;
using DG.Tweening;

public class RayVisibleTrigger : TriggerBase
{
    [EnumAttirbute("射线显示")]
    public bool RayVisible;

    void OnTriggerStay(Collider other)
    {
        if (IsTrigger || GameManager.Inst.GameOver || Role.Inst.KillHostage || Role.Inst.KillAllThisGroup)
        {
            return;
        }
        Role role = other.GetComponent<Role>();
        if (role == null || !role.CanTrigger(this))
        {
            return;
        }
        IsTrigger = true;
        Pistol.SetVisible(RayVisible);
    }
}
