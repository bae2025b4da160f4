/*
 * Trigger set up in the inspector. The first time an eligible Role stays inside it, it sends new
 * axis speeds to CameraEffect and can then start returns to the follow offset on chosen axes.
 */
using UnityEngine;

public class CameraTrigger : TriggerBase
{
    [EnumAttirbute("是否使用预制")]
    public bool IsUseBuilt = false;
    [EnumAttirbute("重置X轴偏移")]
    public bool lockX = false;
    [EnumAttirbute("X轴速度")]
    public float X;

    [EnumAttirbute("重置Y轴偏移")]
    public bool lockY = false;
    [EnumAttirbute("Y轴速度")]
    public float Y;

    [EnumAttirbute("重置Z轴偏移")]
    public bool lockZ = false;
    [EnumAttirbute("Z轴速度")]
    public float Z;

    [EnumAttirbute("预制类型")]
    public BuiltIn type= BuiltIn.Type1;

    [System.Serializable]
    public enum BuiltIn
    {
        [EnumAttirbute("预制1")]
        Type1=1,
        [EnumAttirbute("预制2")]
        Type2=2,
    }
    /// <summary>
    /// IsTrigger stays set once raised, so the effect runs only once per trigger.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (IsTrigger)
            return;
        Role role = other.GetComponent<Role>();
        if (role == null || !role.CanTrigger(this))
            return;
        IsTrigger = true;
        if (IsUseBuilt)
        {
        }
        else
        {
            // SetSpeed clears pending resets, so the Reset calls must come after it to take
            // effect.
            CameraEffect.Inst.SetSpeed(X, Y, Z);
            if(lockX)
            {
                CameraEffect.Inst.ResetX();
            }
            if(lockY)
            {
                CameraEffect.Inst.ResetY();
            }
            if(lockZ)
            {
                CameraEffect.Inst.ResetZ();
            }
        }

    }
}
