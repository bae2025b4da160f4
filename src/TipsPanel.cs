/*
 * Message panel: each open copies the static tips string into its text, and LateOpen starts a
 * two-second MyDotween.Timer that calls Root.Instance.CloseTipsPanel. Init stores the instance and
 * subscribes ClosePanel to the TIPSPANEL_SHOW event, which passes this panel on the System layer
 * to Root.ChangePanel. OnDestroy removes the same delegate.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 提示界面：显示 tips，收到 TIPSPANEL_SHOW 时关闭，2 秒后经 Root.CloseTipsPanel 自动关闭
/// </summary>
public class TipsPanel : UIBase
{
    public static TipsPanel instance;
    /// <summary>
    /// Set it before opening; BeforeOpen reads it on every open.
    /// </summary>
    public static string tips;

    private Text mTipsText_Text;
    public Text ccTipsText_Text
    {
        get
        {
            if (mTipsText_Text == null)
            {
                mTipsText_Text = WJUtils.FindGameObjectByNameInAllChildren(gameObject, "TipsText").GetComponent<Text>();
            }
            return mTipsText_Text;
        }
    }

    public override void Init()
    {
        base.Init();
        instance = this;
        SingletonTemplate<EventManager>.Instance.AddListener("TIPSPANEL_SHOW", ClosePanel);
    }

    public override void BeforeOpen()
    {
        ccTipsText_Text.text = tips;
    }

    public override void LateOpen()
    {
        MyDotween.Timer(2f, Root.Instance.CloseTipsPanel);
    }

    private void ClosePanel(params object[] pram)
    {
        Root.ChangePanel(UIPanelType.DefultPanel, UIParentLayer.System, UIPanelType.TipsPanel);
    }

    private void OnDestroy()
    {
        SingletonTemplate<EventManager>.Instance.RemoveListener("TIPSPANEL_SHOW", ClosePanel);
    }
}
