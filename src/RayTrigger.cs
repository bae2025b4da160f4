/*
 * When a role that accepts this trigger stays inside it, the trigger fires once. With IsNeedEnd
 * false, the aim line follows the gun from startAngle. Otherwise it sweeps from startAngle to
 * endAngle over time. KillEnemyCloseRay is copied into the static killEnemy.
 */
using UnityEngine;
using DG.Tweening;

public class RayTrigger : TriggerBase
{
    public static int killEnemy = 0;

    [EnumAttirbute("持续时间")]
    public float time;
    [EnumAttirbute("起始角度")]
    public int startAngle;
    [EnumAttirbute("结束角度")]
    public int endAngle = 90;

    [EnumAttirbute("不追踪枪口")]
    public bool IsNeedEnd = true;

    [EnumAttirbute("击杀敌人数退出子弹时间")]
    public int KillEnemyCloseRay;

    void OnTriggerStay(Collider other)
    {
        if (IsTrigger)
        {
            return;
        }
        Role role = other.GetComponent<Role>();
        if (role == null || !role.CanTrigger(this))
        {
            return;
        }
        IsTrigger = true;
        if (!IsNeedEnd)
        {
            Pistol.Show(startAngle);
        }
        else
        {
            Pistol.Show(startAngle, endAngle, time);
        }
        // killEnemy is static, so the last trigger fired sets the value for every reader.
        killEnemy = KillEnemyCloseRay;
    }
}
