/*
 * Base for panels: empty virtual hooks that UIManager calls in order for subclasses to override,
 * plus CreateRole.
 */
using UnityEngine;

/// <summary>
/// 界面基类。UIManager 第一次打开时依次调用 Init、TextInit、AddClickListener，
/// 之后每次打开调用 BeforeOpen、激活、LateOpen，关闭时调用 BeforeClose 再隐藏。
/// </summary>
public class UIBase : MonoBehaviour
{
    //界面中展示的角色模型
    public GameObject role;

    public virtual void Init()
    {
    }

    public virtual void TextInit()
    {
    }

    public virtual void AddClickListener()
    {
    }

    public virtual void BeforeOpen()
    {
    }

    public virtual void LateOpen()
    {
    }

    public virtual void BeforeClose()
    {
    }

    /// <summary>
    /// 换上新的展示角色前移除旧的，有这套皮肤的模型时返回 true
    /// </summary>
    public bool CreateRole(int level)
    {
        if (role != null)
        {
            Destroy(role);
        }
        // Returns whether Resources holds a GameObject at that path, e.g. level 1002 checks
        // Entities/Role/role1002. Destroy above only takes effect at the end of the frame.
        return Resources.Load<GameObject>("Entities/Role/role" + level) != null;
    }
}
