/*
 * Startup panel: LateOpen starts a coroutine that waits one frame, calls Root.Instance.Init, then
 * passes LoadingPanel on the Loading layer to Root.ChangePanel.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 启动加载界面：Root.Start 打开后，下一帧调用 Root.Init（打开主页和金币）并关闭自己
/// </summary>
public class LoadingPanel : UIBase
{
    public override void LateOpen()
    {
        StartCoroutine(Loading());
    }

    IEnumerator Loading()
    {
        yield return null;
        Root.Instance.Init();
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.Loading, UIPanelType.LoadingPanel);
    }
}
