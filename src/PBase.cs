using UnityEngine;

/// <summary>
/// 脚本基类：Start 时调用 SuperStart
/// </summary>
public class PBase : MonoBehaviour
{
    void Start()
    {
        SuperStart();
    }

    protected virtual void SuperStart()
    {
    }
}
