/*
 * Makes a character act as the hostage. On start it picks one of two idle animations by IsBoy and,
 * outside edit mode, shows a hostage label above itself. Its first death, if the level has not
 * already failed, runs the base ragdoll, counts a kill, flags the role and stops the camera
 * effect. Outside edit mode it also opens the kill-people panel, reports the level as failed and
 * marks the game failed.
 */
using UnityEngine;

public class Hostage : People
{
    public bool IsBoy = true;

    protected override void SuperStart()
    {
        if (IsBoy)
        {
            anim.SetInteger("Type", (int)Enemy.EnemyStartAcitonType.Idle0);
        }
        else
        {
            anim.SetInteger("Type", (int)Enemy.EnemyStartAcitonType.Idle21);
        }
        ShowText();
    }

    void ShowText()
    {
        if (GameManager.IsEdit)
        {
            return;
        }
        Vector3 pos = transform.position;
        // Raises the label 0.75 units above the pivot: a hostage standing at y 2 gets its text at
        // y 2.75.
        pos.y += 0.75f;
        UIAPI.ShowSceneText(TextType.HostageImageText, pos);
    }
    public override bool IsHostage()
    {
        return true;
    }
    public override Hostage GetHostage()
    {
        return this;
    }

    public override void Dead()
    {
        if (IsDead)
        {
            return;
        }
        // Once the level has failed, later deaths are ignored, so the failure report and panel
        // happen only once.
        if (GameManager.Inst.IsFailed)
        {
            return;
        }
        base.Dead();
        GameManager.KillNormalEnemy();
        Role.Inst.KillHostage = true;
        CameraEffect.Inst.DoStop();

        if (GameManager.IsEdit)
        {
            return;
        }

        UIAPI.OpenKillPeoplePanel();
        RenveVanHelper.LevelEnd(RenveVanHelper.LevelEndType.Faild, 0, GameManager.SaveID);
        GameManager.Inst.IsFailed = true;
        UIAPI.HideHelpTips();
    }
}
