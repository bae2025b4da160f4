/*
 * Sets the global time scale to TimeScale once per entry, when a Role that lists this trigger
 * enters. It does nothing if the game is over, a hostage was killed or the whole group was killed.
 */
using UnityEngine;

public class TimeTrigger : TriggerBase
{
    public float TimeScale = 1f;

    private void OnTriggerStay(Collider other)
    {
        if(IsTrigger) return;
        if (GameManager.Inst.GameOver) return;
        if (Role.Inst.KillHostage) return;
        if (Role.Inst.KillAllThisGroup) return;
        Role role = other.GetComponent<Role>();
        if (role == null || !role.CanTrigger(this)) return;
        IsTrigger = true;
        UIAPI.SetTimeScale(TimeScale);
    }
}
